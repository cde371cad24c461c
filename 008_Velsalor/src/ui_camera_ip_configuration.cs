/*
 * A dialog that shows the host network adapter's IP address, subnet mask and MAC address next to a
 * camera's current IP address, and proposes a new camera IP address on the adapter's subnet. The
 * caller builds it with a ConnectionData object, shows it, then reads GetNewIP and GetCameraData
 * once it closes. Only GigabitEthernet connections fill the fields. Apply copies the edited new-IP
 * text into m_new_ip; Cancel leaves it null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Velsalor.Logging;
using Velsalor.Device.Camera;
using Velsalor.Device.Camera.Interface;
using Velsalor.Device.Camera.Param;
using Velsalor.Controls.IPv4TextBox;
using Velsalor.Resource;
namespace Velsalor
{
    public class ui_camera_ip_configuration : Form
    {
        ////////////////////////////////////////////////////////////////////////////////
        #region Attributes

        private Button m_btnApply;
        private Button m_btnCancel;

        private IPv4TextBox m_ipv4Current;
        private IPv4TextBox m_ipv4New;

        /// <summary>
        /// Connection given to the constructor; this form only reads from it and hands the same
        /// object back through GetCameraData.
        /// </summary>
        private ConnectionData m_connection_data;
        private Label m_lbNewIP;
        private Label m_lbCurrentIP;
        private DevExpress.XtraEditors.GroupControl m_gpNetworkAdapter;
        private IPv4TextBox m_ipv4NICSubnet;
        private IPv4TextBox m_ipv4NICIP;
        private Label m_lbNICMAC;
        private Label m_lbNICSubnet;
        private Label m_lbNICIP;
        private Label m_lbNICMAC_Data;
        private DevExpress.XtraEditors.GroupControl m_gpCamera;
        /// <summary>
        /// Null until Apply is clicked, so a null result means the dialog was cancelled.
        /// </summary>
        private String m_new_ip;
        private System.ComponentModel.Container components = null;

        #endregion
        ////////////////////////////////////////////////////////////////////////////////
        #region Public Functions

        public ui_camera_ip_configuration(ConnectionData connection_data)
        {
            m_connection_data = connection_data;
            m_new_ip = null;

            InitializeComponent();
            // Must run after InitializeComponent, because it writes to controls that
            // InitializeComponent creates.
            InitializeControls();
        }

        private void InitializeControls()
        {
            this.Text = Localization.GetString("RSTR_UI_CONFIGURATE_CAMERA_IP", "Configurate connection data");
            m_gpNetworkAdapter.Text = Localization.GetString("RSTR_UI_CONFIGURATE_CAMERA_IP_GROUP_NIC", "Network Adapter");
            m_lbNICIP.Text = Localization.GetString("RSTR_UI_CONFIGURATE_CAMERA_IP_NIC_IP", "IP-Address");
            m_lbNICSubnet.Text = Localization.GetString("RSTR_UI_CONFIGURATE_CAMERA_IP_NIC_SUBNET", "Subnetmask");
            m_lbNICMAC.Text = Localization.GetString("RSTR_UI_CONFIGURATE_CAMERA_IP_NIC_MAC", "MAC-Address");
            m_gpCamera.Text = Localization.GetString("RSTR_UI_CONFIGURATE_CAMERA_IP_GROUP_CAMERA", "CAMERA");
            m_lbCurrentIP.Text = Localization.GetString("RSTR_UI_CONFIGURATE_CAMERA_IP_CAMERA_IP_CURRENT", "Current IP-Address");
            m_lbNewIP.Text = Localization.GetString("RSTR_UI_CONFIGURATE_CAMERA_IP_CAMERA_IP_NEW", "New IP-Address");
            m_btnCancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");
            m_btnApply.Text = Localization.GetString("RSTR_UI_CONFIGURATE_CAMERA_IP_APPLY", "Apply");
            // For any other interface type, no IP fields are filled here, and Apply returns
            // whatever the new-IP box holds.
            if(Velsalor.Device.Camera.Interface.Type.GigabitEthernet == m_connection_data.InterfaceType())
            {
                // The cast relies on the type check above; a mismatched interface object would
                // throw InvalidCastException.
                GigE interface_gev = (GigE)m_connection_data.Interface();
                m_ipv4NICIP.Text = interface_gev.IpNic();
                m_ipv4NICSubnet.Text = interface_gev.SubnetNic();
                m_lbNICMAC_Data.Text = interface_gev.MacNic();
                m_ipv4Current.Text = interface_gev.Ip();
                //derive new ip from existing ip's
                String ip_nic = interface_gev.IpNic();
                String ip_camera= interface_gev.Ip();
                String tmp = interface_gev.Ip();
                int index = ip_nic.LastIndexOf(".");
                ip_nic = ip_nic.Remove(index);
                index = ip_camera.LastIndexOf(".");
                // Remove(0, index) keeps the dot itself, so the two parts join without adding a
                // separator.
                ip_camera = ip_camera.Remove(0, index);
                m_ipv4New.Text = ip_nic + ip_camera;
            }
        }

        public String GetNewIP()
        {
            return m_new_ip;
        }

        public ConnectionData GetCameraData()
        {
            return m_connection_data;
        }

        #endregion
        ////////////////////////////////////////////////////////////////////////////////
        #region Private Functions

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets placeholder texts such as "%APPLY%", which InitializeControls then replaces with
        /// localized strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_ipv4Current = new Velsalor.Controls.IPv4TextBox.IPv4TextBox();
            this.m_ipv4New = new Velsalor.Controls.IPv4TextBox.IPv4TextBox();
            this.m_lbNewIP = new System.Windows.Forms.Label();
            this.m_lbCurrentIP = new System.Windows.Forms.Label();
            this.m_gpNetworkAdapter = new DevExpress.XtraEditors.GroupControl();
            this.m_lbNICMAC_Data = new System.Windows.Forms.Label();
            this.m_ipv4NICSubnet = new Velsalor.Controls.IPv4TextBox.IPv4TextBox();
            this.m_ipv4NICIP = new Velsalor.Controls.IPv4TextBox.IPv4TextBox();
            this.m_lbNICMAC = new System.Windows.Forms.Label();
            this.m_lbNICSubnet = new System.Windows.Forms.Label();
            this.m_lbNICIP = new System.Windows.Forms.Label();
            this.m_gpCamera = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpNetworkAdapter)).BeginInit();
            this.m_gpNetworkAdapter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpCamera)).BeginInit();
            this.m_gpCamera.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnApply
            // 
            this.m_btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnApply.Location = new System.Drawing.Point(192, 219);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_btnApply.Size = new System.Drawing.Size(75, 23);
            this.m_btnApply.TabIndex = 5;
            this.m_btnApply.Text = "%APPLY%";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.Location = new System.Drawing.Point(111, 219);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 6;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancle_Click);
            // 
            // m_ipv4Current
            // 
            this.m_ipv4Current.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ipv4Current.BackColor = System.Drawing.Color.White;
            this.m_ipv4Current.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ipv4Current.Enabled = false;
            this.m_ipv4Current.Location = new System.Drawing.Point(124, 24);
            this.m_ipv4Current.MinimumSize = new System.Drawing.Size(117, 17);
            this.m_ipv4Current.Name = "m_ipv4Current";
            this.m_ipv4Current.Size = new System.Drawing.Size(126, 23);
            this.m_ipv4Current.TabIndex = 7;
            // 
            // m_ipv4New
            // 
            this.m_ipv4New.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ipv4New.BackColor = System.Drawing.Color.White;
            this.m_ipv4New.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ipv4New.Location = new System.Drawing.Point(124, 54);
            this.m_ipv4New.MinimumSize = new System.Drawing.Size(117, 17);
            this.m_ipv4New.Name = "m_ipv4New";
            this.m_ipv4New.Size = new System.Drawing.Size(126, 23);
            this.m_ipv4New.TabIndex = 8;
            // 
            // m_lbNewIP
            // 
            this.m_lbNewIP.AutoSize = true;
            this.m_lbNewIP.Location = new System.Drawing.Point(5, 60);
            this.m_lbNewIP.Name = "m_lbNewIP";
            this.m_lbNewIP.Size = new System.Drawing.Size(65, 13);
            this.m_lbNewIP.TabIndex = 9;
            this.m_lbNewIP.Text = "%NEW_IP%";
            // 
            // m_lbCurrentIP
            // 
            this.m_lbCurrentIP.AutoSize = true;
            this.m_lbCurrentIP.Location = new System.Drawing.Point(5, 31);
            this.m_lbCurrentIP.Name = "m_lbCurrentIP";
            this.m_lbCurrentIP.Size = new System.Drawing.Size(92, 13);
            this.m_lbCurrentIP.TabIndex = 10;
            this.m_lbCurrentIP.Text = "%CURRENT_IP%";
            // 
            // m_gpNetworkAdapter
            // 
            this.m_gpNetworkAdapter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpNetworkAdapter.Controls.Add(this.m_lbNICMAC_Data);
            this.m_gpNetworkAdapter.Controls.Add(this.m_ipv4NICSubnet);
            this.m_gpNetworkAdapter.Controls.Add(this.m_ipv4NICIP);
            this.m_gpNetworkAdapter.Controls.Add(this.m_lbNICMAC);
            this.m_gpNetworkAdapter.Controls.Add(this.m_lbNICSubnet);
            this.m_gpNetworkAdapter.Controls.Add(this.m_lbNICIP);
            this.m_gpNetworkAdapter.Location = new System.Drawing.Point(12, 12);
            this.m_gpNetworkAdapter.Name = "m_gpNetworkAdapter";
            this.m_gpNetworkAdapter.Size = new System.Drawing.Size(255, 112);
            this.m_gpNetworkAdapter.TabIndex = 11;
            this.m_gpNetworkAdapter.Text = "%NETWORK_ADAPTER%";
            this.m_gpNetworkAdapter.Paint += new System.Windows.Forms.PaintEventHandler(this.m_gpNetworkAdapter_Paint);
            // 
            // m_lbNICMAC_Data
            // 
            this.m_lbNICMAC_Data.AutoSize = true;
            this.m_lbNICMAC_Data.Location = new System.Drawing.Point(125, 87);
            this.m_lbNICMAC_Data.Name = "m_lbNICMAC_Data";
            this.m_lbNICMAC_Data.Size = new System.Drawing.Size(105, 13);
            this.m_lbNICMAC_Data.TabIndex = 16;
            this.m_lbNICMAC_Data.Text = "%NIC_MAC_DATA%";
            // 
            // m_ipv4NICSubnet
            // 
            this.m_ipv4NICSubnet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ipv4NICSubnet.BackColor = System.Drawing.Color.White;
            this.m_ipv4NICSubnet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ipv4NICSubnet.Enabled = false;
            this.m_ipv4NICSubnet.Location = new System.Drawing.Point(124, 53);
            this.m_ipv4NICSubnet.MinimumSize = new System.Drawing.Size(117, 17);
            this.m_ipv4NICSubnet.Name = "m_ipv4NICSubnet";
            this.m_ipv4NICSubnet.Size = new System.Drawing.Size(126, 23);
            this.m_ipv4NICSubnet.TabIndex = 15;
            // 
            // m_ipv4NICIP
            // 
            this.m_ipv4NICIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ipv4NICIP.BackColor = System.Drawing.Color.White;
            this.m_ipv4NICIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ipv4NICIP.Enabled = false;
            this.m_ipv4NICIP.Location = new System.Drawing.Point(124, 24);
            this.m_ipv4NICIP.MinimumSize = new System.Drawing.Size(117, 17);
            this.m_ipv4NICIP.Name = "m_ipv4NICIP";
            this.m_ipv4NICIP.Size = new System.Drawing.Size(126, 23);
            this.m_ipv4NICIP.TabIndex = 14;
            // 
            // m_lbNICMAC
            // 
            this.m_lbNICMAC.AutoSize = true;
            this.m_lbNICMAC.Location = new System.Drawing.Point(5, 87);
            this.m_lbNICMAC.Name = "m_lbNICMAC";
            this.m_lbNICMAC.Size = new System.Drawing.Size(70, 13);
            this.m_lbNICMAC.TabIndex = 13;
            this.m_lbNICMAC.Text = "%NIC_MAC%";
            this.m_lbNICMAC.Click += new System.EventHandler(this.label3_Click);
            // 
            // m_lbNICSubnet
            // 
            this.m_lbNICSubnet.AutoSize = true;
            this.m_lbNICSubnet.Location = new System.Drawing.Point(5, 58);
            this.m_lbNICSubnet.Name = "m_lbNICSubnet";
            this.m_lbNICSubnet.Size = new System.Drawing.Size(91, 13);
            this.m_lbNICSubnet.TabIndex = 12;
            this.m_lbNICSubnet.Text = "%NIC_SUBNET%";
            this.m_lbNICSubnet.Click += new System.EventHandler(this.label2_Click);
            // 
            // m_lbNICIP
            // 
            this.m_lbNICIP.AutoSize = true;
            this.m_lbNICIP.Location = new System.Drawing.Point(5, 29);
            this.m_lbNICIP.Name = "m_lbNICIP";
            this.m_lbNICIP.Size = new System.Drawing.Size(57, 13);
            this.m_lbNICIP.TabIndex = 11;
            this.m_lbNICIP.Text = "%NIC_IP%";
            this.m_lbNICIP.Click += new System.EventHandler(this.label1_Click);
            // 
            // m_gpCamera
            // 
            this.m_gpCamera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpCamera.Controls.Add(this.m_ipv4Current);
            this.m_gpCamera.Controls.Add(this.m_ipv4New);
            this.m_gpCamera.Controls.Add(this.m_lbCurrentIP);
            this.m_gpCamera.Controls.Add(this.m_lbNewIP);
            this.m_gpCamera.Location = new System.Drawing.Point(12, 130);
            this.m_gpCamera.Name = "m_gpCamera";
            this.m_gpCamera.Size = new System.Drawing.Size(255, 85);
            this.m_gpCamera.TabIndex = 17;
            this.m_gpCamera.Text = "%CAMERA%";
            // 
            // ui_camera_ip_configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(279, 254);
            this.ControlBox = false;
            this.Controls.Add(this.m_gpCamera);
            this.Controls.Add(this.m_gpNetworkAdapter);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ui_camera_ip_configuration";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%CAMERA_IP_CONFIGURATION%";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.m_gpNetworkAdapter)).EndInit();
            this.m_gpNetworkAdapter.ResumeLayout(false);
            this.m_gpNetworkAdapter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpCamera)).EndInit();
            this.m_gpCamera.ResumeLayout(false);
            this.m_gpCamera.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        ////////////////////////////////////////////////////////////////////////////////
        #region EventHandler

        private void m_btnCancle_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void m_btnOk_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Reads the box when Apply is clicked, so the user's edits to the proposed address are
            // kept. The text is not validated here.
            m_new_ip = m_ipv4New.Text;
            this.Close();
        }
        #endregion

        /// <summary>
        /// These empty handlers are subscribed in InitializeComponent, so deleting one also means
        /// removing its subscription there.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void m_gpNetworkAdapter_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
