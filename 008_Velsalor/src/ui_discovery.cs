/*
 * Shows a dialog for choosing the CXP framegrabber's discovery mode and link bitrate and for
 * viewing its connection status. When a combo box moves to a new index, the handler maps the item
 * text to an etParamValue, sends it through Module1.SetParameter on the CPhxCore pointer given to
 * the constructor, and then calls UpdateFramegrabberConnectionStatus. The Refresh button calls
 * only that update. The last accepted index of each combo box is kept in a field, so selecting the
 * same entry again sends nothing. OK closes the form, and Dispose releases the component container
 * before the base form.
 */
using System;
using System.Windows.Forms;

using Microsoft.VisualC;
using System.Runtime.InteropServices;
using Global;
using Device;

using System.ComponentModel;

namespace Velsalor
{
    public partial class ui_discovery : System.Windows.Forms.Form
    {
        System.Windows.Forms.Button button_OK;
        System.Windows.Forms.Label label_discovery;
        System.Windows.Forms.Label label_bitrate;
        private System.Windows.Forms.GroupBox groupBoxFramegrabberStatus;
        private System.Windows.Forms.TextBox textBoxLink4;
        private System.Windows.Forms.TextBox textBoxDiscoveryStatus;
        private System.Windows.Forms.Button buttonForceRefresh;
        private System.Windows.Forms.TextBox textBoxLink3;
        private System.Windows.Forms.TextBox textBoxBitrateStatus;
        private System.Windows.Forms.TextBox textBoxLink2;
        private System.Windows.Forms.TextBox textBoxPoCxpStatus;
        private System.Windows.Forms.TextBox textBoxLink1;
        private System.Windows.Forms.TextBox textBoxCamDiscoveredStatus;
        private System.Windows.Forms.Label labelLink4;
        private System.Windows.Forms.Label labelDiscoveryStatus;
        private System.Windows.Forms.Label labelLink3;
        private System.Windows.Forms.Label labelLink2;
        private System.Windows.Forms.Label labelBitrateStatus;
        private System.Windows.Forms.Label labelLink1;
        private System.Windows.Forms.Label labelPoCxpStatus;
        private System.Windows.Forms.Label labelCamDiscoveredStatus;
        private System.Windows.Forms.ComboBox comboBoxDiscoveryControl;
        private System.Windows.Forms.ComboBox comboBoxBitrateControl;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Framegrabber handle supplied by the caller; every SetParameter call in this form goes
        /// through it, and the disposal code here does not free it.
        /// </summary>
        private unsafe CPhxCore* m_fbdManager;
        /// <summary>
        /// Index last acted on by the bitrate combo box; it starts at 0 (Automatic) and is compared
        /// with each new selection so repeats are skipped.
        /// </summary>
        private int m_iComboBitrateLastIndex;
        /// <summary>
        /// Same role as the bitrate index, for the discovery combo box.
        /// </summary>
        private int m_iComboDiscoveryLastIndex;

        /// <summary>
        /// The stored indices are 0 when the combo boxes are given SelectedIndex 0, so the
        /// SelectedIndexChanged raised by that assignment finds a matching index and makes no
        /// SetParameter call. If any step throws, the form is disposed and the exception is
        /// rethrown.
        /// </summary>
        public unsafe ui_discovery(CPhxCore* phxChannel)
        {
            try
            {
                m_iComboBitrateLastIndex = 0;
                m_iComboDiscoveryLastIndex = 0;

                m_fbdManager = phxChannel;

                // Must run before the SelectedIndex assignments below, because it creates the
                // combo boxes, fills their items and wires their handlers.
                InitializeComponent();

                this.comboBoxDiscoveryControl.SelectedIndex = m_iComboDiscoveryLastIndex;
                this.comboBoxBitrateControl.SelectedIndex = m_iComboBitrateLastIndex;

                UpdateFramegrabberConnectionStatus();
            }

            catch {
                // Disposing here releases any controls already created; the bare throw then
                // rethrows the original exception unchanged.
                this.Dispose();
                throw;
            }
        }

        private void ReleaseComponents()
        {
            System.ComponentModel.Container container = components;
            if (container != null)
            {
                ((IDisposable)container).Dispose();
            }
        }

        /// <summary>
        /// Builds and lays out every control. The SelectedIndexChanged handlers match the combo-box
        /// item strings literally, so renaming an item here requires the same change there.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_discovery = new System.Windows.Forms.Label();
            this.label_bitrate = new System.Windows.Forms.Label();
            this.groupBoxFramegrabberStatus = new System.Windows.Forms.GroupBox();
            this.textBoxLink4 = new System.Windows.Forms.TextBox();
            this.textBoxDiscoveryStatus = new System.Windows.Forms.TextBox();
            this.buttonForceRefresh = new System.Windows.Forms.Button();
            this.textBoxLink3 = new System.Windows.Forms.TextBox();
            this.textBoxBitrateStatus = new System.Windows.Forms.TextBox();
            this.textBoxLink2 = new System.Windows.Forms.TextBox();
            this.textBoxPoCxpStatus = new System.Windows.Forms.TextBox();
            this.textBoxLink1 = new System.Windows.Forms.TextBox();
            this.textBoxCamDiscoveredStatus = new System.Windows.Forms.TextBox();
            this.labelLink4 = new System.Windows.Forms.Label();
            this.labelDiscoveryStatus = new System.Windows.Forms.Label();
            this.labelLink3 = new System.Windows.Forms.Label();
            this.labelLink2 = new System.Windows.Forms.Label();
            this.labelBitrateStatus = new System.Windows.Forms.Label();
            this.labelLink1 = new System.Windows.Forms.Label();
            this.labelPoCxpStatus = new System.Windows.Forms.Label();
            this.labelCamDiscoveredStatus = new System.Windows.Forms.Label();
            this.comboBoxDiscoveryControl = new System.Windows.Forms.ComboBox();
            this.comboBoxBitrateControl = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBoxFramegrabberStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_discovery
            // 
            this.label_discovery.AutoSize = true;
            this.label_discovery.Location = new System.Drawing.Point(12, 9);
            this.label_discovery.Name = "label_discovery";
            this.label_discovery.Size = new System.Drawing.Size(54, 13);
            this.label_discovery.TabIndex = 3;
            this.label_discovery.Text = "Discovery";
            // 
            // label_bitrate
            // 
            this.label_bitrate.AutoSize = true;
            this.label_bitrate.Location = new System.Drawing.Point(340, 9);
            this.label_bitrate.Name = "label_bitrate";
            this.label_bitrate.Size = new System.Drawing.Size(37, 13);
            this.label_bitrate.TabIndex = 4;
            this.label_bitrate.Text = "Bitrate";
            // 
            // groupBoxFramegrabberStatus
            // 
            this.groupBoxFramegrabberStatus.Controls.Add(this.textBoxLink4);
            this.groupBoxFramegrabberStatus.Controls.Add(this.textBoxDiscoveryStatus);
            this.groupBoxFramegrabberStatus.Controls.Add(this.buttonForceRefresh);
            this.groupBoxFramegrabberStatus.Controls.Add(this.textBoxLink3);
            this.groupBoxFramegrabberStatus.Controls.Add(this.textBoxBitrateStatus);
            this.groupBoxFramegrabberStatus.Controls.Add(this.textBoxLink2);
            this.groupBoxFramegrabberStatus.Controls.Add(this.textBoxPoCxpStatus);
            this.groupBoxFramegrabberStatus.Controls.Add(this.textBoxLink1);
            this.groupBoxFramegrabberStatus.Controls.Add(this.textBoxCamDiscoveredStatus);
            this.groupBoxFramegrabberStatus.Controls.Add(this.labelLink4);
            this.groupBoxFramegrabberStatus.Controls.Add(this.labelDiscoveryStatus);
            this.groupBoxFramegrabberStatus.Controls.Add(this.labelLink3);
            this.groupBoxFramegrabberStatus.Controls.Add(this.labelLink2);
            this.groupBoxFramegrabberStatus.Controls.Add(this.labelBitrateStatus);
            this.groupBoxFramegrabberStatus.Controls.Add(this.labelLink1);
            this.groupBoxFramegrabberStatus.Controls.Add(this.labelPoCxpStatus);
            this.groupBoxFramegrabberStatus.Controls.Add(this.labelCamDiscoveredStatus);
            this.groupBoxFramegrabberStatus.Location = new System.Drawing.Point(15, 33);
            this.groupBoxFramegrabberStatus.Name = "groupBoxFramegrabberStatus";
            this.groupBoxFramegrabberStatus.Size = new System.Drawing.Size(507, 147);
            this.groupBoxFramegrabberStatus.TabIndex = 56;
            this.groupBoxFramegrabberStatus.TabStop = false;
            this.groupBoxFramegrabberStatus.Text = "Framegrabber Status";
            // 
            // textBoxLink4
            // 
            this.textBoxLink4.Location = new System.Drawing.Point(315, 92);
            this.textBoxLink4.Name = "textBoxLink4";
            this.textBoxLink4.ReadOnly = true;
            this.textBoxLink4.Size = new System.Drawing.Size(150, 20);
            this.textBoxLink4.TabIndex = 1;
            // 
            // textBoxDiscoveryStatus
            // 
            this.textBoxDiscoveryStatus.Location = new System.Drawing.Point(115, 92);
            this.textBoxDiscoveryStatus.Name = "textBoxDiscoveryStatus";
            this.textBoxDiscoveryStatus.ReadOnly = true;
            this.textBoxDiscoveryStatus.Size = new System.Drawing.Size(100, 20);
            this.textBoxDiscoveryStatus.TabIndex = 1;
            // 
            // buttonForceRefresh
            // 
            this.buttonForceRefresh.Location = new System.Drawing.Point(203, 116);
            this.buttonForceRefresh.Name = "buttonForceRefresh";
            this.buttonForceRefresh.Size = new System.Drawing.Size(98, 23);
            this.buttonForceRefresh.TabIndex = 56;
            this.buttonForceRefresh.Text = "Refresh";
            this.buttonForceRefresh.UseVisualStyleBackColor = true;
            this.buttonForceRefresh.Click += new System.EventHandler(this.buttonForceRefresh_Click);
            // 
            // textBoxLink3
            // 
            this.textBoxLink3.Location = new System.Drawing.Point(315, 67);
            this.textBoxLink3.Name = "textBoxLink3";
            this.textBoxLink3.ReadOnly = true;
            this.textBoxLink3.Size = new System.Drawing.Size(150, 20);
            this.textBoxLink3.TabIndex = 1;
            // 
            // textBoxBitrateStatus
            // 
            this.textBoxBitrateStatus.Location = new System.Drawing.Point(115, 67);
            this.textBoxBitrateStatus.Name = "textBoxBitrateStatus";
            this.textBoxBitrateStatus.ReadOnly = true;
            this.textBoxBitrateStatus.Size = new System.Drawing.Size(100, 20);
            this.textBoxBitrateStatus.TabIndex = 1;
            // 
            // textBoxLink2
            // 
            this.textBoxLink2.Location = new System.Drawing.Point(315, 42);
            this.textBoxLink2.Name = "textBoxLink2";
            this.textBoxLink2.ReadOnly = true;
            this.textBoxLink2.Size = new System.Drawing.Size(150, 20);
            this.textBoxLink2.TabIndex = 1;
            // 
            // textBoxPoCxpStatus
            // 
            this.textBoxPoCxpStatus.Location = new System.Drawing.Point(115, 42);
            this.textBoxPoCxpStatus.Name = "textBoxPoCxpStatus";
            this.textBoxPoCxpStatus.ReadOnly = true;
            this.textBoxPoCxpStatus.Size = new System.Drawing.Size(100, 20);
            this.textBoxPoCxpStatus.TabIndex = 1;
            // 
            // textBoxLink1
            // 
            this.textBoxLink1.Location = new System.Drawing.Point(315, 17);
            this.textBoxLink1.Name = "textBoxLink1";
            this.textBoxLink1.ReadOnly = true;
            this.textBoxLink1.Size = new System.Drawing.Size(150, 20);
            this.textBoxLink1.TabIndex = 1;
            // 
            // textBoxCamDiscoveredStatus
            // 
            this.textBoxCamDiscoveredStatus.Location = new System.Drawing.Point(115, 17);
            this.textBoxCamDiscoveredStatus.Name = "textBoxCamDiscoveredStatus";
            this.textBoxCamDiscoveredStatus.ReadOnly = true;
            this.textBoxCamDiscoveredStatus.Size = new System.Drawing.Size(100, 20);
            this.textBoxCamDiscoveredStatus.TabIndex = 1;
            // 
            // labelLink4
            // 
            this.labelLink4.AutoSize = true;
            this.labelLink4.Location = new System.Drawing.Point(273, 95);
            this.labelLink4.Name = "labelLink4";
            this.labelLink4.Size = new System.Drawing.Size(36, 13);
            this.labelLink4.TabIndex = 0;
            this.labelLink4.Text = "Link 4";
            // 
            // labelDiscoveryStatus
            // 
            this.labelDiscoveryStatus.AutoSize = true;
            this.labelDiscoveryStatus.Location = new System.Drawing.Point(25, 95);
            this.labelDiscoveryStatus.Name = "labelDiscoveryStatus";
            this.labelDiscoveryStatus.Size = new System.Drawing.Size(84, 13);
            this.labelDiscoveryStatus.TabIndex = 0;
            this.labelDiscoveryStatus.Text = "Discovery Mode";
            // 
            // labelLink3
            // 
            this.labelLink3.AutoSize = true;
            this.labelLink3.Location = new System.Drawing.Point(273, 70);
            this.labelLink3.Name = "labelLink3";
            this.labelLink3.Size = new System.Drawing.Size(36, 13);
            this.labelLink3.TabIndex = 0;
            this.labelLink3.Text = "Link 3";
            // 
            // labelLink2
            // 
            this.labelLink2.AutoSize = true;
            this.labelLink2.Location = new System.Drawing.Point(273, 45);
            this.labelLink2.Name = "labelLink2";
            this.labelLink2.Size = new System.Drawing.Size(36, 13);
            this.labelLink2.TabIndex = 0;
            this.labelLink2.Text = "Link 2";
            // 
            // labelBitrateStatus
            // 
            this.labelBitrateStatus.AutoSize = true;
            this.labelBitrateStatus.Location = new System.Drawing.Point(72, 70);
            this.labelBitrateStatus.Name = "labelBitrateStatus";
            this.labelBitrateStatus.Size = new System.Drawing.Size(37, 13);
            this.labelBitrateStatus.TabIndex = 0;
            this.labelBitrateStatus.Text = "Bitrate";
            // 
            // labelLink1
            // 
            this.labelLink1.AutoSize = true;
            this.labelLink1.Location = new System.Drawing.Point(273, 20);
            this.labelLink1.Name = "labelLink1";
            this.labelLink1.Size = new System.Drawing.Size(36, 13);
            this.labelLink1.TabIndex = 0;
            this.labelLink1.Text = "Link 1";
            // 
            // labelPoCxpStatus
            // 
            this.labelPoCxpStatus.AutoSize = true;
            this.labelPoCxpStatus.Location = new System.Drawing.Point(71, 45);
            this.labelPoCxpStatus.Name = "labelPoCxpStatus";
            this.labelPoCxpStatus.Size = new System.Drawing.Size(38, 13);
            this.labelPoCxpStatus.TabIndex = 0;
            this.labelPoCxpStatus.Text = "PoCxp";
            // 
            // labelCamDiscoveredStatus
            // 
            this.labelCamDiscoveredStatus.AutoSize = true;
            this.labelCamDiscoveredStatus.Location = new System.Drawing.Point(9, 20);
            this.labelCamDiscoveredStatus.Name = "labelCamDiscoveredStatus";
            this.labelCamDiscoveredStatus.Size = new System.Drawing.Size(100, 13);
            this.labelCamDiscoveredStatus.TabIndex = 0;
            this.labelCamDiscoveredStatus.Text = "Camera Discovered";
            // 
            // comboBoxDiscoveryControl
            // 
            this.comboBoxDiscoveryControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDiscoveryControl.FormattingEnabled = true;
            this.comboBoxDiscoveryControl.Items.AddRange(new object[] {
            "Automatic",
            "1 Link",
            "2 Links",
            "4 Links"});
            this.comboBoxDiscoveryControl.Location = new System.Drawing.Point(72, 6);
            this.comboBoxDiscoveryControl.Name = "comboBoxDiscoveryControl";
            this.comboBoxDiscoveryControl.Size = new System.Drawing.Size(139, 21);
            this.comboBoxDiscoveryControl.TabIndex = 0;
            this.comboBoxDiscoveryControl.SelectedIndexChanged += new System.EventHandler(this.comboBoxDiscoveryControl_SelectedIndexChanged);
            // 
            // comboBoxBitrateControl
            // 
            this.comboBoxBitrateControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBitrateControl.FormattingEnabled = true;
            this.comboBoxBitrateControl.Items.AddRange(new object[] {
            "Automatic",
            "1.25 Gbps",
            "2.5 Gbps",
            "3.125 Gbps",
            "5 Gbps",
            "6.25 Gbps"});
            this.comboBoxBitrateControl.Location = new System.Drawing.Point(383, 6);
            this.comboBoxBitrateControl.Name = "comboBoxBitrateControl";
            this.comboBoxBitrateControl.Size = new System.Drawing.Size(139, 21);
            this.comboBoxBitrateControl.TabIndex = 0;
            this.comboBoxBitrateControl.SelectedIndexChanged += new System.EventHandler(this.comboBoxBitrateControl_SelectedIndexChanged);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(447, 186);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 59;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // ui_discovery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 221);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.comboBoxDiscoveryControl);
            this.Controls.Add(this.comboBoxBitrateControl);
            this.Controls.Add(this.groupBoxFramegrabberStatus);
            this.Controls.Add(this.label_bitrate);
            this.Controls.Add(this.label_discovery);
            this.Name = "ui_discovery";
            this.Text = "Discovery";
            this.groupBoxFramegrabberStatus.ResumeLayout(false);
            this.groupBoxFramegrabberStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private unsafe void comboBoxDiscoveryControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // An index of -1 means there is no selection, and nothing is sent.
            if (this.comboBoxDiscoveryControl.SelectedIndex != -1)
            {
                int iTemporaryComboIndex = m_iComboDiscoveryLastIndex;
                if (this.comboBoxDiscoveryControl.SelectedIndex != iTemporaryComboIndex)
                {
                    m_iComboDiscoveryLastIndex = this.comboBoxDiscoveryControl.SelectedIndex; // select the correct value into the current Flag

                    // The selection is matched by its text, not its index. Because the field is
                    // updated first, text that matches no branch still counts as accepted, and
                    // only the status update runs. Example: stored index 0 (Automatic), user picks
                    // 2 Links at index 2, so the field becomes 2, DISCOVERY_MODE_2_LINKS is sent,
                    // and then the status is updated.
                    if (this.comboBoxDiscoveryControl.SelectedItem.ToString() == "1 Link")
                    {
                        /* Set the 1-Link mode of the Discovery of the CXP framegrabber */
                        Module1.SetParameter(m_fbdManager, etParam.DISCOVERY_MODE, etParamValue.DISCOVERY_MODE_1_LINK);
                    }

                    else if (this.comboBoxDiscoveryControl.SelectedItem.ToString() == "2 Links")
                    {
                        /* Set the 2-Links mode of the Discovery of the CXP framegrabber */
                        Module1.SetParameter(m_fbdManager, etParam.DISCOVERY_MODE, etParamValue.DISCOVERY_MODE_2_LINKS);
                    }
                    else if (this.comboBoxDiscoveryControl.SelectedItem.ToString() == "4 Links")
                    {
                        /* Set the 4-Links mode of the Discovery of the CXP framegrabber */
                        Module1.SetParameter(m_fbdManager, etParam.DISCOVERY_MODE, etParamValue.DISCOVERY_MODE_4_LINKS);
                    }
                    else if (this.comboBoxDiscoveryControl.SelectedItem.ToString() == "Automatic")
                    {
                        /* Set the automatic mode of the Discovery of the CXP framegrabber */
                        Module1.SetParameter(m_fbdManager, etParam.DISCOVERY_MODE, etParamValue.DISCOVERY_MODE_AUTO);
                    }
                    UpdateFramegrabberConnectionStatus();// take value and change
                }
                else
                {
                    this.comboBoxDiscoveryControl.SelectedIndex = iTemporaryComboIndex;// return to previous value that it was, so do nothing basically
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the discovery handler, with six items mapped to
        /// BITRATE_SETTING values.
        /// </summary>
        private unsafe void comboBoxBitrateControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if (this.comboBoxBitrateControl.SelectedIndex != -1)
            {

                int iTemporaryComboIndex = m_iComboBitrateLastIndex;
                if (this.comboBoxBitrateControl.SelectedIndex != iTemporaryComboIndex)
                {
                    m_iComboBitrateLastIndex = this.comboBoxBitrateControl.SelectedIndex;  // select the correct value into the current Flag

                    // Example: picking 5 Gbps (index 4) after Automatic (index 0) stores 4, sends
                    // BITRATE_SETTING_5G and updates the status; picking 5 Gbps again finds index
                    // 4 equal to the stored index and sends nothing.
                    if (this.comboBoxBitrateControl.SelectedItem.ToString() == "1.25 Gbps")
                    {
                        /* Set the 1.25 Gbps mode of the Bitrate of the CXP framegrabber */
                        Module1.SetParameter(m_fbdManager, etParam.BITRATE_SETTING, etParamValue.BITRATE_SETTING_1_25G);
                    }

                    else if (this.comboBoxBitrateControl.SelectedItem.ToString() == "2.5 Gbps")
                    {
                        /* Set the 2.5 Gbps mode of the Bitrate of the CXP framegrabber */
                        Module1.SetParameter(m_fbdManager, etParam.BITRATE_SETTING, etParamValue.BITRATE_SETTING_2_5G);
                    }
                    else if (this.comboBoxBitrateControl.SelectedItem.ToString() == "3.125 Gbps")
                    {
                        /* Set the 3.125 Gbps mode of the Bitrate of the CXP framegrabber */
                        Module1.SetParameter(m_fbdManager, etParam.BITRATE_SETTING, etParamValue.BITRATE_SETTING_3_125G);
                    }
                    else if (this.comboBoxBitrateControl.SelectedItem.ToString() == "5 Gbps")
                    {
                        /* Set the 5 Gbps mode of the Bitrate of the CXP framegrabber */
                        Module1.SetParameter(m_fbdManager, etParam.BITRATE_SETTING, etParamValue.BITRATE_SETTING_5G);
                    }
                    else if (this.comboBoxBitrateControl.SelectedItem.ToString() == "6.25 Gbps")
                    {
                        /* Set the 6.25 Gbps mode of the Bitrate of the CXP framegrabber */
                        Module1.SetParameter(m_fbdManager, etParam.BITRATE_SETTING, etParamValue.BITRATE_SETTING_6_25G);
                    }
                    else if (this.comboBoxBitrateControl.SelectedItem.ToString() == "Automatic")
                    {
                        /* Set the automatic mode of the Bitrate of the CXP framegrabber */
                        Module1.SetParameter(m_fbdManager, etParam.BITRATE_SETTING, etParamValue.BITRATE_SETTING_AUTO);
                    }
                    UpdateFramegrabberConnectionStatus();// take value and change
                }
                else
                {
                    this.comboBoxBitrateControl.SelectedIndex = iTemporaryComboIndex;// return to previous value that it was, so do nothing basically
                }
            }
        }

        /// <summary>
        /// Re-reads the status without sending any setting.
        /// </summary>
        private void buttonForceRefresh_Click(object sender, System.EventArgs e)
        {
            UpdateFramegrabberConnectionStatus();
        }

        /// <summary>
        /// Closing applies nothing new, because each setting was already sent when its combo box
        /// changed.
        /// </summary>
        private void button_OK_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The finally block makes base.Dispose(true) run even if disposing the container throws.
        /// When disposing is false, the container is not touched and only the base class cleans up.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);


        }
    }
}
