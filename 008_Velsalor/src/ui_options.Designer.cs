using DevExpress.XtraEditors;

namespace Velsalor
{
    partial class ui_options
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tabOptions = new System.Windows.Forms.TabControl();
            this.m_tabpageGeneral = new System.Windows.Forms.TabPage();
            this.m_chkShowCameraFirmwareUpdateInformation = new System.Windows.Forms.CheckBox();
            this.m_lbSearchForCameraTypes = new System.Windows.Forms.Label();
            this.m_clbSearchForCameraTypes = new System.Windows.Forms.CheckedListBox();
            this.m_chkShowCameraSelectionForm = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_rbProjectAtStartLast = new System.Windows.Forms.RadioButton();
            this.m_rbProjectAtStartNew = new System.Windows.Forms.RadioButton();
            this.m_rbProjectAtStartNo = new System.Windows.Forms.RadioButton();
            this.m_lbProjectAtStart = new System.Windows.Forms.Label();
            this.m_cbGeneralLanguage = new System.Windows.Forms.ComboBox();
            this.m_lbGeneralLanguage = new System.Windows.Forms.Label();
            this.m_tabpageSnapshotAuto = new System.Windows.Forms.TabPage();
            this.m_gbSnapshotAutoOptions = new DevExpress.XtraEditors.GroupControl();
            this.m_tbSnapshotAutoNextIncrement = new System.Windows.Forms.TextBox();
            this.m_lbSnapshotAutoNextIncrement = new System.Windows.Forms.Label();
            this.m_gbSnapshotAutoImageFormat = new DevExpress.XtraEditors.GroupControl();
            this.m_listViewSnapshotAutoImageFormat = new DevExpress.XtraEditors.ListBoxControl();
            this.m_gbSnapshotAutoLocation = new DevExpress.XtraEditors.GroupControl();
            this.m_btnBrowseSnapshotAutoPath = new System.Windows.Forms.Button();
            this.m_lbSnapshotAutoName = new System.Windows.Forms.Label();
            this.m_tbSnapshotAutoName = new System.Windows.Forms.TextBox();
            this.m_lbSnapshotAutoPathCaption = new System.Windows.Forms.Label();
            this.m_lbSnapshotAutoPath = new System.Windows.Forms.Label();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_tabOptions.SuspendLayout();
            this.m_tabpageGeneral.SuspendLayout();
            this.panel1.SuspendLayout();
            this.m_tabpageSnapshotAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gbSnapshotAutoOptions)).BeginInit();
            this.m_gbSnapshotAutoOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gbSnapshotAutoImageFormat)).BeginInit();
            this.m_gbSnapshotAutoImageFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listViewSnapshotAutoImageFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gbSnapshotAutoLocation)).BeginInit();
            this.m_gbSnapshotAutoLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabOptions
            // 
            this.m_tabOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabOptions.Controls.Add(this.m_tabpageGeneral);
            this.m_tabOptions.Controls.Add(this.m_tabpageSnapshotAuto);
            this.m_tabOptions.Location = new System.Drawing.Point(12, 12);
            this.m_tabOptions.Name = "m_tabOptions";
            this.m_tabOptions.SelectedIndex = 0;
            this.m_tabOptions.Size = new System.Drawing.Size(336, 347);
            this.m_tabOptions.TabIndex = 0;
            // 
            // m_tabpageGeneral
            // 
            this.m_tabpageGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabpageGeneral.Controls.Add(this.m_chkShowCameraFirmwareUpdateInformation);
            this.m_tabpageGeneral.Controls.Add(this.m_lbSearchForCameraTypes);
            this.m_tabpageGeneral.Controls.Add(this.m_clbSearchForCameraTypes);
            this.m_tabpageGeneral.Controls.Add(this.m_chkShowCameraSelectionForm);
            this.m_tabpageGeneral.Controls.Add(this.panel1);
            this.m_tabpageGeneral.Controls.Add(this.m_lbProjectAtStart);
            this.m_tabpageGeneral.Controls.Add(this.m_cbGeneralLanguage);
            this.m_tabpageGeneral.Controls.Add(this.m_lbGeneralLanguage);
            this.m_tabpageGeneral.Location = new System.Drawing.Point(4, 22);
            this.m_tabpageGeneral.Name = "m_tabpageGeneral";
            this.m_tabpageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabpageGeneral.Size = new System.Drawing.Size(328, 321);
            this.m_tabpageGeneral.TabIndex = 1;
            this.m_tabpageGeneral.Text = "%GENERAL%";
            // 
            // m_chkShowCameraFirmwareUpdateInformation
            // 
            this.m_chkShowCameraFirmwareUpdateInformation.AutoSize = true;
            this.m_chkShowCameraFirmwareUpdateInformation.Location = new System.Drawing.Point(6, 185);
            this.m_chkShowCameraFirmwareUpdateInformation.Name = "m_chkShowCameraFirmwareUpdateInformation";
            this.m_chkShowCameraFirmwareUpdateInformation.Size = new System.Drawing.Size(323, 17);
            this.m_chkShowCameraFirmwareUpdateInformation.TabIndex = 7;
            this.m_chkShowCameraFirmwareUpdateInformation.Text = "%SHOW_CAMERA_FIRMWARE_UPDATE_INFORMATION%";
            this.m_chkShowCameraFirmwareUpdateInformation.UseVisualStyleBackColor = true;
            this.m_chkShowCameraFirmwareUpdateInformation.CheckedChanged += new System.EventHandler(this.m_chkShowCameraFirmwareUpdateInformation_CheckedChanged);
            // 
            // m_lbSearchForCameraTypes
            // 
            this.m_lbSearchForCameraTypes.AutoSize = true;
            this.m_lbSearchForCameraTypes.Location = new System.Drawing.Point(6, 220);
            this.m_lbSearchForCameraTypes.Name = "m_lbSearchForCameraTypes";
            this.m_lbSearchForCameraTypes.Size = new System.Drawing.Size(180, 13);
            this.m_lbSearchForCameraTypes.TabIndex = 6;
            this.m_lbSearchForCameraTypes.Text = "%SEARCH_FOR_CAMERA_TYPE%";
            // 
            // m_clbSearchForCameraTypes
            // 
            this.m_clbSearchForCameraTypes.CheckOnClick = true;
            this.m_clbSearchForCameraTypes.FormattingEnabled = true;
            this.m_clbSearchForCameraTypes.Location = new System.Drawing.Point(3, 236);
            this.m_clbSearchForCameraTypes.Name = "m_clbSearchForCameraTypes";
            this.m_clbSearchForCameraTypes.Size = new System.Drawing.Size(319, 79);
            this.m_clbSearchForCameraTypes.TabIndex = 5;
            this.m_clbSearchForCameraTypes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_clbSearchForCameraTypes_ItemCheck);
            // 
            // m_chkShowCameraSelectionForm
            // 
            this.m_chkShowCameraSelectionForm.AutoSize = true;
            this.m_chkShowCameraSelectionForm.Location = new System.Drawing.Point(6, 164);
            this.m_chkShowCameraSelectionForm.Name = "m_chkShowCameraSelectionForm";
            this.m_chkShowCameraSelectionForm.Size = new System.Drawing.Size(230, 17);
            this.m_chkShowCameraSelectionForm.TabIndex = 4;
            this.m_chkShowCameraSelectionForm.Text = "%SHOW_CAMERA_SELECTION_FORM%";
            this.m_chkShowCameraSelectionForm.UseVisualStyleBackColor = true;
            this.m_chkShowCameraSelectionForm.CheckedChanged += new System.EventHandler(this.m_chkShowCameraSelectionForm_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_rbProjectAtStartLast);
            this.panel1.Controls.Add(this.m_rbProjectAtStartNew);
            this.panel1.Controls.Add(this.m_rbProjectAtStartNo);
            this.panel1.Location = new System.Drawing.Point(0, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(328, 73);
            this.panel1.TabIndex = 3;
            // 
            // m_rbProjectAtStartLast
            // 
            this.m_rbProjectAtStartLast.AutoSize = true;
            this.m_rbProjectAtStartLast.Location = new System.Drawing.Point(12, 49);
            this.m_rbProjectAtStartLast.Name = "m_rbProjectAtStartLast";
            this.m_rbProjectAtStartLast.Size = new System.Drawing.Size(68, 17);
            this.m_rbProjectAtStartLast.TabIndex = 2;
            this.m_rbProjectAtStartLast.TabStop = true;
            this.m_rbProjectAtStartLast.Text = "%LAST%";
            this.m_rbProjectAtStartLast.UseVisualStyleBackColor = true;
            this.m_rbProjectAtStartLast.CheckedChanged += new System.EventHandler(this.ProjectStartModeCheckedChanged);
            // 
            // m_rbProjectAtStartNew
            // 
            this.m_rbProjectAtStartNew.AutoSize = true;
            this.m_rbProjectAtStartNew.Location = new System.Drawing.Point(12, 26);
            this.m_rbProjectAtStartNew.Name = "m_rbProjectAtStartNew";
            this.m_rbProjectAtStartNew.Size = new System.Drawing.Size(67, 17);
            this.m_rbProjectAtStartNew.TabIndex = 1;
            this.m_rbProjectAtStartNew.TabStop = true;
            this.m_rbProjectAtStartNew.Text = "%NEW%";
            this.m_rbProjectAtStartNew.UseVisualStyleBackColor = true;
            this.m_rbProjectAtStartNew.CheckedChanged += new System.EventHandler(this.ProjectStartModeCheckedChanged);
            // 
            // m_rbProjectAtStartNo
            // 
            this.m_rbProjectAtStartNo.AutoSize = true;
            this.m_rbProjectAtStartNo.Location = new System.Drawing.Point(12, 3);
            this.m_rbProjectAtStartNo.Name = "m_rbProjectAtStartNo";
            this.m_rbProjectAtStartNo.Size = new System.Drawing.Size(78, 17);
            this.m_rbProjectAtStartNo.TabIndex = 0;
            this.m_rbProjectAtStartNo.TabStop = true;
            this.m_rbProjectAtStartNo.Text = "%EMPTY%";
            this.m_rbProjectAtStartNo.UseVisualStyleBackColor = true;
            this.m_rbProjectAtStartNo.CheckedChanged += new System.EventHandler(this.ProjectStartModeCheckedChanged);
            // 
            // m_lbProjectAtStart
            // 
            this.m_lbProjectAtStart.AutoSize = true;
            this.m_lbProjectAtStart.Location = new System.Drawing.Point(6, 69);
            this.m_lbProjectAtStart.Name = "m_lbProjectAtStart";
            this.m_lbProjectAtStart.Size = new System.Drawing.Size(149, 13);
            this.m_lbProjectAtStart.TabIndex = 2;
            this.m_lbProjectAtStart.Text = "%START_WITH_PROJECT%";
            // 
            // m_cbGeneralLanguage
            // 
            this.m_cbGeneralLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cbGeneralLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbGeneralLanguage.FormattingEnabled = true;
            this.m_cbGeneralLanguage.Location = new System.Drawing.Point(6, 28);
            this.m_cbGeneralLanguage.Name = "m_cbGeneralLanguage";
            this.m_cbGeneralLanguage.Size = new System.Drawing.Size(316, 21);
            this.m_cbGeneralLanguage.Sorted = true;
            this.m_cbGeneralLanguage.TabIndex = 1;
            this.m_cbGeneralLanguage.SelectedIndexChanged += new System.EventHandler(this.m_cbGeneralLanguage_SelectedIndexChanged);
            // 
            // m_lbGeneralLanguage
            // 
            this.m_lbGeneralLanguage.AutoSize = true;
            this.m_lbGeneralLanguage.Location = new System.Drawing.Point(6, 12);
            this.m_lbGeneralLanguage.Name = "m_lbGeneralLanguage";
            this.m_lbGeneralLanguage.Size = new System.Drawing.Size(82, 13);
            this.m_lbGeneralLanguage.TabIndex = 0;
            this.m_lbGeneralLanguage.Text = "%LANGUAGE%";
            // 
            // m_tabpageSnapshotAuto
            // 
            this.m_tabpageSnapshotAuto.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabpageSnapshotAuto.Controls.Add(this.m_gbSnapshotAutoOptions);
            this.m_tabpageSnapshotAuto.Controls.Add(this.m_gbSnapshotAutoImageFormat);
            this.m_tabpageSnapshotAuto.Controls.Add(this.m_gbSnapshotAutoLocation);
            this.m_tabpageSnapshotAuto.Location = new System.Drawing.Point(4, 22);
            this.m_tabpageSnapshotAuto.Name = "m_tabpageSnapshotAuto";
            this.m_tabpageSnapshotAuto.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabpageSnapshotAuto.Size = new System.Drawing.Size(328, 321);
            this.m_tabpageSnapshotAuto.TabIndex = 2;
            this.m_tabpageSnapshotAuto.Text = "%SNAPSHOT_AUTO%";
            // 
            // m_gbSnapshotAutoOptions
            // 
            this.m_gbSnapshotAutoOptions.Controls.Add(this.m_tbSnapshotAutoNextIncrement);
            this.m_gbSnapshotAutoOptions.Controls.Add(this.m_lbSnapshotAutoNextIncrement);
            this.m_gbSnapshotAutoOptions.Location = new System.Drawing.Point(6, 249);
            this.m_gbSnapshotAutoOptions.Name = "m_gbSnapshotAutoOptions";
            this.m_gbSnapshotAutoOptions.Size = new System.Drawing.Size(316, 66);
            this.m_gbSnapshotAutoOptions.TabIndex = 2;
            this.m_gbSnapshotAutoOptions.Text = "%OPTIONS%";
            // 
            // m_tbSnapshotAutoNextIncrement
            // 
            this.m_tbSnapshotAutoNextIncrement.Location = new System.Drawing.Point(101, 29);
            this.m_tbSnapshotAutoNextIncrement.Name = "m_tbSnapshotAutoNextIncrement";
            this.m_tbSnapshotAutoNextIncrement.Size = new System.Drawing.Size(87, 20);
            this.m_tbSnapshotAutoNextIncrement.TabIndex = 23;
            this.m_tbSnapshotAutoNextIncrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_tbSnapshotAutoNextIncrement.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbSnapshotAutoNextIncrement_KeyPress);
            // 
            // m_lbSnapshotAutoNextIncrement
            // 
            this.m_lbSnapshotAutoNextIncrement.AutoSize = true;
            this.m_lbSnapshotAutoNextIncrement.Location = new System.Drawing.Point(5, 32);
            this.m_lbSnapshotAutoNextIncrement.Name = "m_lbSnapshotAutoNextIncrement";
            this.m_lbSnapshotAutoNextIncrement.Size = new System.Drawing.Size(122, 13);
            this.m_lbSnapshotAutoNextIncrement.TabIndex = 22;
            this.m_lbSnapshotAutoNextIncrement.Text = "%NEXT_INCREMENT%";
            // 
            // m_gbSnapshotAutoImageFormat
            // 
            this.m_gbSnapshotAutoImageFormat.Controls.Add(this.m_listViewSnapshotAutoImageFormat);
            this.m_gbSnapshotAutoImageFormat.Location = new System.Drawing.Point(6, 141);
            this.m_gbSnapshotAutoImageFormat.Name = "m_gbSnapshotAutoImageFormat";
            this.m_gbSnapshotAutoImageFormat.Size = new System.Drawing.Size(316, 104);
            this.m_gbSnapshotAutoImageFormat.TabIndex = 1;
            this.m_gbSnapshotAutoImageFormat.Text = "%IMAGE_FORMAT%";
            // 
            // m_listViewSnapshotAutoImageFormat
            // 
            this.m_listViewSnapshotAutoImageFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listViewSnapshotAutoImageFormat.Location = new System.Drawing.Point(8, 24);
            this.m_listViewSnapshotAutoImageFormat.Name = "m_listViewSnapshotAutoImageFormat";
            this.m_listViewSnapshotAutoImageFormat.Size = new System.Drawing.Size(303, 75);
            this.m_listViewSnapshotAutoImageFormat.TabIndex = 6;
            this.m_listViewSnapshotAutoImageFormat.SelectedIndexChanged += new System.EventHandler(this.m_listViewSnapshotAutoImageFormat_SelectedIndexChanged);
            // 
            // m_gbSnapshotAutoLocation
            // 
            this.m_gbSnapshotAutoLocation.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.m_gbSnapshotAutoLocation.Appearance.Options.UseBackColor = true;
            this.m_gbSnapshotAutoLocation.Controls.Add(this.m_btnBrowseSnapshotAutoPath);
            this.m_gbSnapshotAutoLocation.Controls.Add(this.m_lbSnapshotAutoName);
            this.m_gbSnapshotAutoLocation.Controls.Add(this.m_tbSnapshotAutoName);
            this.m_gbSnapshotAutoLocation.Controls.Add(this.m_lbSnapshotAutoPathCaption);
            this.m_gbSnapshotAutoLocation.Controls.Add(this.m_lbSnapshotAutoPath);
            this.m_gbSnapshotAutoLocation.Location = new System.Drawing.Point(6, 6);
            this.m_gbSnapshotAutoLocation.Name = "m_gbSnapshotAutoLocation";
            this.m_gbSnapshotAutoLocation.Size = new System.Drawing.Size(316, 129);
            this.m_gbSnapshotAutoLocation.TabIndex = 0;
            this.m_gbSnapshotAutoLocation.Text = "%SNAPSHOT_AUTO%";
            // 
            // m_btnBrowseSnapshotAutoPath
            // 
            this.m_btnBrowseSnapshotAutoPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnBrowseSnapshotAutoPath.Location = new System.Drawing.Point(236, 96);
            this.m_btnBrowseSnapshotAutoPath.Name = "m_btnBrowseSnapshotAutoPath";
            this.m_btnBrowseSnapshotAutoPath.Size = new System.Drawing.Size(75, 23);
            this.m_btnBrowseSnapshotAutoPath.TabIndex = 24;
            this.m_btnBrowseSnapshotAutoPath.Text = "%SELECT%";
            this.m_btnBrowseSnapshotAutoPath.UseVisualStyleBackColor = true;
            this.m_btnBrowseSnapshotAutoPath.Click += new System.EventHandler(this.m_btnBrowseSnapshotAutoPath_Click);
            // 
            // m_lbSnapshotAutoName
            // 
            this.m_lbSnapshotAutoName.AutoSize = true;
            this.m_lbSnapshotAutoName.Location = new System.Drawing.Point(5, 33);
            this.m_lbSnapshotAutoName.Name = "m_lbSnapshotAutoName";
            this.m_lbSnapshotAutoName.Size = new System.Drawing.Size(54, 13);
            this.m_lbSnapshotAutoName.TabIndex = 21;
            this.m_lbSnapshotAutoName.Text = "%NAME%";
            // 
            // m_tbSnapshotAutoName
            // 
            this.m_tbSnapshotAutoName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbSnapshotAutoName.Location = new System.Drawing.Point(6, 49);
            this.m_tbSnapshotAutoName.Name = "m_tbSnapshotAutoName";
            this.m_tbSnapshotAutoName.Size = new System.Drawing.Size(305, 20);
            this.m_tbSnapshotAutoName.TabIndex = 22;
            this.m_tbSnapshotAutoName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbSnapshotAutoName_KeyPress);
            // 
            // m_lbSnapshotAutoPathCaption
            // 
            this.m_lbSnapshotAutoPathCaption.AutoSize = true;
            this.m_lbSnapshotAutoPathCaption.Location = new System.Drawing.Point(4, 83);
            this.m_lbSnapshotAutoPathCaption.Name = "m_lbSnapshotAutoPathCaption";
            this.m_lbSnapshotAutoPathCaption.Size = new System.Drawing.Size(52, 13);
            this.m_lbSnapshotAutoPathCaption.TabIndex = 20;
            this.m_lbSnapshotAutoPathCaption.Text = "%PATH%";
            // 
            // m_lbSnapshotAutoPath
            // 
            this.m_lbSnapshotAutoPath.AutoSize = true;
            this.m_lbSnapshotAutoPath.Location = new System.Drawing.Point(4, 101);
            this.m_lbSnapshotAutoPath.Name = "m_lbSnapshotAutoPath";
            this.m_lbSnapshotAutoPath.Size = new System.Drawing.Size(36, 13);
            this.m_lbSnapshotAutoPath.TabIndex = 23;
            this.m_lbSnapshotAutoPath.Text = "PATH";
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.Location = new System.Drawing.Point(192, 371);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 1;
            this.m_btnOk.Text = "%OK%";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(273, 371);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 2;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // ui_options
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 406);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_tabOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ui_options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%OPTIONS%";
            this.TopMost = true;
            this.m_tabOptions.ResumeLayout(false);
            this.m_tabpageGeneral.ResumeLayout(false);
            this.m_tabpageGeneral.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.m_tabpageSnapshotAuto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_gbSnapshotAutoOptions)).EndInit();
            this.m_gbSnapshotAutoOptions.ResumeLayout(false);
            this.m_gbSnapshotAutoOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gbSnapshotAutoImageFormat)).EndInit();
            this.m_gbSnapshotAutoImageFormat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listViewSnapshotAutoImageFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gbSnapshotAutoLocation)).EndInit();
            this.m_gbSnapshotAutoLocation.ResumeLayout(false);
            this.m_gbSnapshotAutoLocation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl m_tabOptions;
        private System.Windows.Forms.TabPage m_tabpageGeneral;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.ComboBox m_cbGeneralLanguage;
        private System.Windows.Forms.Label m_lbGeneralLanguage;

        private bool m_optionsChanged;
        private bool m_show_restart_hint;
        private bool m_changedBySoftware;

        private Velsalor.Application.Logging m_logger;
        private Velsalor.Resource.Language m_currentLanguage;
        private int m_startModeProject;
        private bool m_showCameraSelectionForm;
        private bool m_showCameraFirmwareUpdataInformation;
        private bool m_searchForCamerasCRSeries;
        private bool m_searchForCamerasSprinterSeries;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton m_rbProjectAtStartLast;
        private System.Windows.Forms.RadioButton m_rbProjectAtStartNew;
        private System.Windows.Forms.RadioButton m_rbProjectAtStartNo;
        private System.Windows.Forms.Label m_lbProjectAtStart;
        private System.Windows.Forms.CheckBox m_chkShowCameraSelectionForm;
        private System.Windows.Forms.Label m_lbSearchForCameraTypes;
        private System.Windows.Forms.CheckedListBox m_clbSearchForCameraTypes;
        private System.Windows.Forms.CheckBox m_chkShowCameraFirmwareUpdateInformation;
        private System.Windows.Forms.TabPage m_tabpageSnapshotAuto;
        private GroupControl m_gbSnapshotAutoOptions;
        private GroupControl m_gbSnapshotAutoImageFormat;
        private GroupControl m_gbSnapshotAutoLocation;
        private System.Windows.Forms.Label m_lbSnapshotAutoName;
        private System.Windows.Forms.TextBox m_tbSnapshotAutoName;
        private System.Windows.Forms.Label m_lbSnapshotAutoPathCaption;
        private System.Windows.Forms.Label m_lbSnapshotAutoPath;
        private System.Windows.Forms.Button m_btnBrowseSnapshotAutoPath;
        private ListBoxControl m_listViewSnapshotAutoImageFormat;
        private System.Windows.Forms.TextBox m_tbSnapshotAutoNextIncrement;
        private System.Windows.Forms.Label m_lbSnapshotAutoNextIncrement;
    }
}
