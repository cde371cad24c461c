using System;
using System.Collections.Generic;

namespace Velsalor
{
    public class ui_tracking_object_angle : System.Windows.Forms.Form
    {
        public delegate void ApplyEventHandler(object sender);
        
        private Velsalor.Tracking.Angle m_tracking_angle;
        private List<Velsalor.Tracking.TrackingObject> m_tracking_objects;
        private System.ComponentModel.Container components = null;

        public event ApplyEventHandler ApplyEvent;

        public ui_tracking_object_angle(Velsalor.Tracking.Angle tracking_object, List<Velsalor.Tracking.TrackingObject> tracking_objects)
        {
            m_tracking_angle = tracking_object;
            m_tracking_objects = tracking_objects;
            try
            {
                InitializeComponent();
                InitializeControls();
            }
            catch
            {
                this.Dispose();
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeControls()
        {
            Text = global::Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_TITLE", "Measurement Angle");
            m_lbName.Text = global::Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_NAME", "Name") + ":";
            m_lbPoint1.Text = global::Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POINT_1", "Point 1") + ":";
            m_lbPositionP1X.Text = global::Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POSITION_X_POINT_1", "P1 Position X") + ":";
            m_lbPositionP1Y.Text = global::Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POSITION_Y_POINT_1", "P1 Position Y") + ":";
            m_lbPoint2.Text = global::Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POINT_2", "Intersection") + ":";
            m_lbPositionP2X.Text = global::Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POSITION_X_POINT_2", "Intersection Position X") + ":";
            m_lbPositionP2Y.Text = global::Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POSITION_Y_POINT_2", "Intersection Position Y") + ":";
            m_lbPoint3.Text = global::Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POINT_3", "Point 3") + ":";
            m_lbPositionP3X.Text = global::Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POSITION_X_POINT_3", "P3 Position X") + ":";
            m_lbPositionP3Y.Text = global::Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POSITION_Y_POINT_3", "P3 Position Y") + ":";
            m_lbColor.Text = global::Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_COLOR", "Color") + ":";
            m_btnOk.Text = global::Velsalor.Resource.Localization.GetString("RSTR_OK", "Ok");
            m_btnApply.Text = global::Velsalor.Resource.Localization.GetString("RSTR_APPLY", "Apply");
            m_btnCancel.Text = global::Velsalor.Resource.Localization.GetString("RSTR_CANCEL", "Cancel");
            
            m_colorPicker.Color = m_color;
            
            FillComboBoxP1();
            FillComboBoxP2();
            FillComboBoxP3();
            ActualizeData();
            
            m_btnOk.Enabled = false;
            m_btnApply.Enabled = false;
        }

        private void ActualizeData()
        {
            if (m_tracking_angle != null)
            {
                m_tbName.Text = m_tracking_angle.Name;
                if (m_tracking_angle.IsP1Reference())
                {
                    for (int i = 0; i < m_cbPoint1.Items.Count; i++)
                    {
                        Velsalor.DotNet.WinForm.ComboBoxPtrItem item = (Velsalor.DotNet.WinForm.ComboBoxPtrItem)m_cbPoint1.Items[i];
                        if (item.Pointer() == m_tracking_angle.P1)
                        {
                            m_cbPoint1.SelectedItem = item;
                            break;
                        }
                    }
                    m_tbPositionX_P1.Text = m_tracking_angle.P1.X.ToString();
                    m_tbPositionY_P1.Text = m_tracking_angle.P1.Y.ToString();
                    m_tbPositionX_P1.Enabled = false;
                    m_tbPositionY_P1.Enabled = false;
                }
                else
                {
                    for (int i = 0; i < m_cbPoint1.Items.Count; i++)
                    {
                        Velsalor.DotNet.WinForm.ComboBoxPtrItem item = (Velsalor.DotNet.WinForm.ComboBoxPtrItem)m_cbPoint1.Items[i];
                        if (item.Pointer() == null)
                        {
                            m_cbPoint1.SelectedItem = item;
                            break;
                        }
                    }
                    m_tbPositionX_P1.Text = m_tracking_angle.P1.X.ToString();
                    m_tbPositionY_P1.Text = m_tracking_angle.P1.Y.ToString();
                    m_tbPositionX_P1.Enabled = true;
                    m_tbPositionY_P1.Enabled = true;
                }
                if (m_tracking_angle.IsP2Reference())
                {
                    for (int i = 0; i < m_cbPoint2.Items.Count; i++)
                    {
                        Velsalor.DotNet.WinForm.ComboBoxPtrItem item = (Velsalor.DotNet.WinForm.ComboBoxPtrItem)m_cbPoint2.Items[i];
                        if (item.Pointer() == m_tracking_angle.P2)
                        {
                            m_cbPoint2.SelectedItem = item;
                            break;
                        }
                    }
                    m_tbPositionX_P2.Text = m_tracking_angle.P2.X.ToString();
                    m_tbPositionY_P2.Text = m_tracking_angle.P2.Y.ToString();
                    m_tbPositionX_P2.Enabled = false;
                    m_tbPositionY_P2.Enabled = false;
                }
                else
                {
                    for (int i = 0; i < m_cbPoint2.Items.Count; i++)
                    {
                        Velsalor.DotNet.WinForm.ComboBoxPtrItem item = (Velsalor.DotNet.WinForm.ComboBoxPtrItem)m_cbPoint2.Items[i];
                        if (item.Pointer() == null)
                        {
                            m_cbPoint2.SelectedItem = item;
                            break;
                        }
                    }
                    m_tbPositionX_P2.Text = m_tracking_angle.P2.X.ToString();
                    m_tbPositionY_P2.Text = m_tracking_angle.P2.Y.ToString();
                    m_tbPositionX_P2.Enabled = true;
                    m_tbPositionY_P2.Enabled = true;
                }
                if (m_tracking_angle.IsP3Reference())
                {
                    for (int i = 0; i < m_cbPoint3.Items.Count; i++)
                    {
                        Velsalor.DotNet.WinForm.ComboBoxPtrItem item = (Velsalor.DotNet.WinForm.ComboBoxPtrItem)m_cbPoint3.Items[i];
                        if (item.Pointer() == m_tracking_angle.P3)
                        {
                            m_cbPoint3.SelectedItem = item;
                            break;
                        }
                    }
                    m_tbPositionX_P3.Text = m_tracking_angle.P3.X.ToString();
                    m_tbPositionY_P3.Text = m_tracking_angle.P3.Y.ToString();
                    m_tbPositionX_P3.Enabled = false;
                    m_tbPositionY_P3.Enabled = false;
                }
                else
                {
                    for (int i = 0; i < m_cbPoint3.Items.Count; i++)
                    {
                        Velsalor.DotNet.WinForm.ComboBoxPtrItem item = (Velsalor.DotNet.WinForm.ComboBoxPtrItem)m_cbPoint3.Items[i];
                        if (item.Pointer() == null)
                        {
                            m_cbPoint3.SelectedItem = item;
                            break;
                        }
                    }
                    m_tbPositionX_P3.Text = m_tracking_angle.P3.X.ToString();
                    m_tbPositionY_P3.Text = m_tracking_angle.P3.Y.ToString();
                    m_tbPositionX_P3.Enabled = true;
                    m_tbPositionY_P3.Enabled = true;
                }
                System.Drawing.Color color = m_tracking_angle.Color;
                m_color = color;
                m_colorPicker.Color = m_color;
            }
            else
            {
                m_tbName.Text = "";
                m_cbPoint1.SelectedIndex = -1;
                m_tbPositionX_P1.Text = "0";
                m_tbPositionY_P1.Text = "0";
                m_cbPoint2.SelectedIndex = -1;
                m_tbPositionX_P2.Text = "0";
                m_tbPositionY_P2.Text = "0";
                m_cbPoint3.SelectedIndex = -1;
                m_tbPositionX_P3.Text = "0";
                m_tbPositionY_P3.Text = "0";
                System.Drawing.Color color = System.Drawing.Color.Black;
                m_color = color;
                m_colorPicker.Color = m_color;
            }
        }

        private void FillComboBox(System.Windows.Forms.ComboBox ctrl, Velsalor.Tracking.TrackingObject referenced_object)
        {
            int index = 0;
            Velsalor.DotNet.WinForm.ComboBoxPtrItem none_value = new Velsalor.DotNet.WinForm.ComboBoxPtrItem("None", null);
            ctrl.Items.Insert(0, none_value);
            for (int i = 0; i < m_tracking_objects.Count; i++)
            {
                Velsalor.Tracking.TrackingMarker marker = m_tracking_objects[i] as Velsalor.Tracking.TrackingMarker;

                System.Guid referenced_guid = new Guid();
                if (referenced_object != null)
                {
                    referenced_guid = referenced_object.Guid;
                }

                if (marker != null)
                {
                    if (marker.ParentGuid == System.Guid.Empty || marker.Guid == referenced_guid)
                    {
                        ctrl.Items.Insert(index, new Velsalor.DotNet.WinForm.ComboBoxPtrItem(marker.Name, marker));
                        index++;
                    }
                }
            }
        }
        
        private void FillComboBoxP1()
        {
            FillComboBox(m_cbPoint1, m_tracking_angle.P1);
        }
        
        private void FillComboBoxP2()
        {
            FillComboBox(m_cbPoint2, m_tracking_angle.P2);
        }

        private void FillComboBoxP3()
        {
            FillComboBox(m_cbPoint3, m_tracking_angle.P3);
        }

        private void UpdateMeasurementObject()
        {
            System.Drawing.Color color = m_colorPicker.Color;
            m_color = color;
            if (m_tracking_angle != null)
            {
                m_tracking_angle.Name = m_tbName.Text;
                if (m_cbPoint1.SelectedIndex >= 0)
                {
                    Velsalor.DotNet.WinForm.ComboBoxPtrItem item = (Velsalor.DotNet.WinForm.ComboBoxPtrItem)m_cbPoint1.Items[m_cbPoint1.SelectedIndex];
                    if (item.Pointer() != null)
                    {
                        if (m_tracking_angle.IsP1Reference())
                        {
                            m_tracking_angle.P1.TopLevel = true;
                            m_tracking_angle.P1.ParentGuid = Guid.Empty;
                        }
                        Velsalor.Tracking.TrackingMarker marker = (Velsalor.Tracking.TrackingMarker)item.Pointer();
                        marker.TopLevel = false;
                        m_tracking_angle.P1 = marker;
                        marker.ParentGuid = m_tracking_angle.Guid;
                    }
                    else
                    {
                        if (m_tracking_angle.IsP1Reference())
                        {
                            m_tracking_angle.P1.TopLevel = true;
                            m_tracking_angle.P1.ParentGuid = Guid.Empty;
                            m_tracking_angle.P1 = null;
                        }
                        Velsalor.Tracking.Point p1 = m_tracking_angle.P1;
                        if (p1 != null)
                        {
                            Int32 value;
                            if (Int32.TryParse(m_tbPositionX_P1.Text, out value)) p1.X = value;
                            if (Int32.TryParse(m_tbPositionY_P1.Text, out value)) p1.Y = value;
                        }
                    }
                }
                if (m_cbPoint2.SelectedIndex >= 0)
                {
                    Velsalor.DotNet.WinForm.ComboBoxPtrItem item = (Velsalor.DotNet.WinForm.ComboBoxPtrItem)m_cbPoint2.Items[m_cbPoint2.SelectedIndex];
                    if (item.Pointer() != null)
                    {
                        if (m_tracking_angle.IsP2Reference())
                        {
                            m_tracking_angle.P2.TopLevel = true;
                            m_tracking_angle.P2.ParentGuid = Guid.Empty;
                        }
                        Velsalor.Tracking.TrackingMarker marker = (Velsalor.Tracking.TrackingMarker)item.Pointer();
                        marker.TopLevel = false;
                        m_tracking_angle.P2 = marker;
                        marker.ParentGuid = m_tracking_angle.Guid;
                    }
                    else
                    {
                        if (m_tracking_angle.IsP2Reference())
                        {
                            m_tracking_angle.P2.TopLevel = true;
                            m_tracking_angle.P2.ParentGuid = Guid.Empty;
                            m_tracking_angle.P2 = null;
                        }
                        Velsalor.Tracking.Point p2 = m_tracking_angle.P2;
                        if (p2 != null)
                        {
                            Int32 value;
                            if (Int32.TryParse(m_tbPositionX_P2.Text, out value)) p2.X = value;
                            if (Int32.TryParse(m_tbPositionY_P2.Text, out value)) p2.Y = value;
                        }
                    }
                }
                if (m_cbPoint3.SelectedIndex >= 0)
                {
                    Velsalor.DotNet.WinForm.ComboBoxPtrItem item = (Velsalor.DotNet.WinForm.ComboBoxPtrItem)m_cbPoint3.Items[m_cbPoint3.SelectedIndex];
                    if (item.Pointer() != null)
                    {
                        if (m_tracking_angle.IsP3Reference())
                        {
                            m_tracking_angle.P3.TopLevel = true;
                            m_tracking_angle.P3.ParentGuid = Guid.Empty;
                        }
                        Velsalor.Tracking.TrackingMarker marker = (Velsalor.Tracking.TrackingMarker)item.Pointer();
                        marker.TopLevel = false;
                        m_tracking_angle.P3 = marker;
                        marker.ParentGuid = m_tracking_angle.Guid;
                    }
                    else
                    {
                        if (m_tracking_angle.IsP3Reference())
                        {
                            m_tracking_angle.P3.TopLevel = true;
                            m_tracking_angle.P3.ParentGuid = Guid.Empty;
                            m_tracking_angle.P3 = null;
                        }
                        Velsalor.Tracking.Point p3 = m_tracking_angle.P3;
                        if (p3 != null)
                        {
                            Int32 value;
                            if (Int32.TryParse(m_tbPositionX_P3.Text, out value)) p3.X = value;
                            if (Int32.TryParse(m_tbPositionY_P3.Text, out value)) p3.Y = value;
                        }
                    }
                }
                m_tracking_angle.Color = m_color;
            }
        }

        private bool EnableButtons()
        {
            if (m_tbName.Text.Length > 0 && m_tbPositionX_P1.Text.Length > 0
                && m_tbPositionY_P1.Text.Length > 0 && m_tbPositionX_P2.Text.Length > 0
                && m_tbPositionY_P2.Text.Length > 0 && m_tbPositionX_P3.Text.Length > 0
                && m_tbPositionY_P3.Text.Length > 0)
                return true;
            else
                return false;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbName = new System.Windows.Forms.Label();
            this.m_lbPoint1 = new System.Windows.Forms.Label();
            this.m_lbPositionP1X = new System.Windows.Forms.Label();
            this.m_lbPositionP1Y = new System.Windows.Forms.Label();
            this.m_lbPoint2 = new System.Windows.Forms.Label();
            this.m_lbPositionP2X = new System.Windows.Forms.Label();
            this.m_lbPositionP2Y = new System.Windows.Forms.Label();
            this.m_lbColor = new System.Windows.Forms.Label();
            this.m_tbName = new System.Windows.Forms.TextBox();
            this.m_tbPositionX_P1 = new System.Windows.Forms.TextBox();
            this.m_tbPositionY_P1 = new System.Windows.Forms.TextBox();
            this.m_tbPositionX_P2 = new System.Windows.Forms.TextBox();
            this.m_tbPositionY_P2 = new System.Windows.Forms.TextBox();
            this.m_colorPicker = new DevExpress.XtraEditors.ColorPickEdit();
            this.m_cbPoint1 = new System.Windows.Forms.ComboBox();
            this.m_cbPoint2 = new System.Windows.Forms.ComboBox();
            this.m_lbPoint3 = new System.Windows.Forms.Label();
            this.m_lbPositionP3X = new System.Windows.Forms.Label();
            this.m_lbPositionP3Y = new System.Windows.Forms.Label();
            this.m_cbPoint3 = new System.Windows.Forms.ComboBox();
            this.m_tbPositionX_P3 = new System.Windows.Forms.TextBox();
            this.m_tbPositionY_P3 = new System.Windows.Forms.TextBox();
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPicker.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(267, 309);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 15;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.Enabled = false;
            this.m_btnOk.Location = new System.Drawing.Point(105, 309);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 14;
            this.m_btnOk.Text = "%OK%";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_tableLayoutPanel
            // 
            this.m_tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tableLayoutPanel.AutoSize = true;
            this.m_tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tableLayoutPanel.ColumnCount = 2;
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.Controls.Add(this.m_lbName, 0, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPoint1, 0, 1);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP1X, 0, 2);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP1Y, 0, 3);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPoint2, 0, 4);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP2X, 0, 5);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP2Y, 0, 6);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbColor, 0, 10);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbName, 1, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX_P1, 1, 2);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY_P1, 1, 3);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX_P2, 1, 5);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY_P2, 1, 6);
            this.m_tableLayoutPanel.Controls.Add(this.m_colorPicker, 1, 10);
            this.m_tableLayoutPanel.Controls.Add(this.m_cbPoint1, 1, 1);
            this.m_tableLayoutPanel.Controls.Add(this.m_cbPoint2, 1, 4);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPoint3, 0, 7);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP3X, 0, 8);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP3Y, 0, 9);
            this.m_tableLayoutPanel.Controls.Add(this.m_cbPoint3, 1, 7);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX_P3, 1, 8);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY_P3, 1, 9);
            this.m_tableLayoutPanel.Location = new System.Drawing.Point(12, 12);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            this.m_tableLayoutPanel.RowCount = 11;
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.Size = new System.Drawing.Size(330, 289);
            this.m_tableLayoutPanel.TabIndex = 17;
            // 
            // m_lbName
            // 
            this.m_lbName.AutoSize = true;
            this.m_lbName.Location = new System.Drawing.Point(3, 0);
            this.m_lbName.Name = "m_lbName";
            this.m_lbName.Size = new System.Drawing.Size(54, 13);
            this.m_lbName.TabIndex = 0;
            this.m_lbName.Text = "%NAME%";
            // 
            // m_lbPoint1
            // 
            this.m_lbPoint1.AutoSize = true;
            this.m_lbPoint1.Location = new System.Drawing.Point(3, 26);
            this.m_lbPoint1.Name = "m_lbPoint1";
            this.m_lbPoint1.Size = new System.Drawing.Size(68, 13);
            this.m_lbPoint1.TabIndex = 3;
            this.m_lbPoint1.Text = "%POINT_1%";
            // 
            // m_lbPositionP1X
            // 
            this.m_lbPositionP1X.AutoSize = true;
            this.m_lbPositionP1X.Location = new System.Drawing.Point(3, 53);
            this.m_lbPositionP1X.Name = "m_lbPositionP1X";
            this.m_lbPositionP1X.Size = new System.Drawing.Size(106, 13);
            this.m_lbPositionP1X.TabIndex = 4;
            this.m_lbPositionP1X.Text = "%POSITION_P1_X%";
            // 
            // m_lbPositionP1Y
            // 
            this.m_lbPositionP1Y.AutoSize = true;
            this.m_lbPositionP1Y.Location = new System.Drawing.Point(3, 79);
            this.m_lbPositionP1Y.Name = "m_lbPositionP1Y";
            this.m_lbPositionP1Y.Size = new System.Drawing.Size(106, 13);
            this.m_lbPositionP1Y.TabIndex = 5;
            this.m_lbPositionP1Y.Text = "%POSITION_P1_Y%";
            // 
            // m_lbPoint2
            // 
            this.m_lbPoint2.AutoSize = true;
            this.m_lbPoint2.Location = new System.Drawing.Point(3, 105);
            this.m_lbPoint2.Name = "m_lbPoint2";
            this.m_lbPoint2.Size = new System.Drawing.Size(68, 13);
            this.m_lbPoint2.TabIndex = 6;
            this.m_lbPoint2.Text = "%POINT_2%";
            // 
            // m_lbPositionP2X
            // 
            this.m_lbPositionP2X.AutoSize = true;
            this.m_lbPositionP2X.Location = new System.Drawing.Point(3, 132);
            this.m_lbPositionP2X.Name = "m_lbPositionP2X";
            this.m_lbPositionP2X.Size = new System.Drawing.Size(98, 13);
            this.m_lbPositionP2X.TabIndex = 7;
            this.m_lbPositionP2X.Text = "%POSITION_P2_X";
            // 
            // m_lbPositionP2Y
            // 
            this.m_lbPositionP2Y.AutoSize = true;
            this.m_lbPositionP2Y.Location = new System.Drawing.Point(3, 158);
            this.m_lbPositionP2Y.Name = "m_lbPositionP2Y";
            this.m_lbPositionP2Y.Size = new System.Drawing.Size(106, 13);
            this.m_lbPositionP2Y.TabIndex = 8;
            this.m_lbPositionP2Y.Text = "%POSITION_P2_Y%";
            // 
            // m_lbColor
            // 
            this.m_lbColor.AutoSize = true;
            this.m_lbColor.Location = new System.Drawing.Point(3, 263);
            this.m_lbColor.Name = "m_lbColor";
            this.m_lbColor.Size = new System.Drawing.Size(60, 13);
            this.m_lbColor.TabIndex = 9;
            this.m_lbColor.Text = "%COLOR%";
            // 
            // m_tbName
            // 
            this.m_tbName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbName.Location = new System.Drawing.Point(115, 3);
            this.m_tbName.Name = "m_tbName";
            this.m_tbName.Size = new System.Drawing.Size(212, 20);
            this.m_tbName.TabIndex = 10;
            this.m_tbName.TextChanged += new System.EventHandler(this.m_tbName_TextChanged);
            // 
            // m_tbPositionX_P1
            // 
            this.m_tbPositionX_P1.Location = new System.Drawing.Point(115, 56);
            this.m_tbPositionX_P1.Name = "m_tbPositionX_P1";
            this.m_tbPositionX_P1.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionX_P1.TabIndex = 13;
            this.m_tbPositionX_P1.TextChanged += new System.EventHandler(this.m_tbPositionX_P1_TextChanged);
            this.m_tbPositionX_P1.KeyPress += m_tbPositionX_P1_KeyPress;
            // 
            // m_tbPositionY_P1
            // 
            this.m_tbPositionY_P1.Location = new System.Drawing.Point(115, 82);
            this.m_tbPositionY_P1.Name = "m_tbPositionY_P1";
            this.m_tbPositionY_P1.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionY_P1.TabIndex = 14;
            this.m_tbPositionY_P1.TextChanged += new System.EventHandler(this.m_tbPositionY_P1_TextChanged);
            this.m_tbPositionY_P1.KeyPress += m_tbPositionY_P1_KeyPress;
            // 
            // m_tbPositionX_P2
            // 
            this.m_tbPositionX_P2.Location = new System.Drawing.Point(115, 135);
            this.m_tbPositionX_P2.Name = "m_tbPositionX_P2";
            this.m_tbPositionX_P2.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionX_P2.TabIndex = 15;
            this.m_tbPositionX_P2.TextChanged += new System.EventHandler(this.m_tbPositionX_P2_TextChanged);
            this.m_tbPositionX_P2.KeyPress += m_tbPositionX_P2_KeyPress;
            // 
            // m_tbPositionY_P2
            // 
            this.m_tbPositionY_P2.Location = new System.Drawing.Point(115, 161);
            this.m_tbPositionY_P2.Name = "m_tbPositionY_P2";
            this.m_tbPositionY_P2.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionY_P2.TabIndex = 16;
            this.m_tbPositionY_P2.TextChanged += new System.EventHandler(this.m_tbPositionY_P2_TextChanged);
            this.m_tbPositionY_P2.KeyPress += m_tbPositionY_P2_KeyPress;
            // 
            // m_colorPicker
            // 
            this.m_colorPicker.EditValue = System.Drawing.Color.Empty;
            this.m_colorPicker.Location = new System.Drawing.Point(115, 266);
            this.m_colorPicker.Name = "m_colorPicker";
            this.m_colorPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_colorPicker.Size = new System.Drawing.Size(144, 20);
            this.m_colorPicker.TabIndex = 17;
            this.m_colorPicker.ColorChanged += new System.EventHandler(this.m_colorPicker_ColorChanged);
            // 
            // m_cbPoint1
            // 
            this.m_cbPoint1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cbPoint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbPoint1.FormattingEnabled = true;
            this.m_cbPoint1.Location = new System.Drawing.Point(115, 29);
            this.m_cbPoint1.Name = "m_cbPoint1";
            this.m_cbPoint1.Size = new System.Drawing.Size(212, 21);
            this.m_cbPoint1.TabIndex = 18;
            this.m_cbPoint1.SelectedIndexChanged += new System.EventHandler(this.m_cbPoint1_SelectedIndexChanged);
            // 
            // m_cbPoint2
            // 
            this.m_cbPoint2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cbPoint2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbPoint2.FormattingEnabled = true;
            this.m_cbPoint2.Location = new System.Drawing.Point(115, 108);
            this.m_cbPoint2.Name = "m_cbPoint2";
            this.m_cbPoint2.Size = new System.Drawing.Size(212, 21);
            this.m_cbPoint2.TabIndex = 19;
            this.m_cbPoint2.SelectedIndexChanged += new System.EventHandler(this.m_cbPoint2_SelectedIndexChanged);
            // 
            // m_lbPoint3
            // 
            this.m_lbPoint3.AutoSize = true;
            this.m_lbPoint3.Location = new System.Drawing.Point(3, 184);
            this.m_lbPoint3.Name = "m_lbPoint3";
            this.m_lbPoint3.Size = new System.Drawing.Size(68, 13);
            this.m_lbPoint3.TabIndex = 20;
            this.m_lbPoint3.Text = "%POINT_3%";
            // 
            // m_lbPositionP3X
            // 
            this.m_lbPositionP3X.AutoSize = true;
            this.m_lbPositionP3X.Location = new System.Drawing.Point(3, 211);
            this.m_lbPositionP3X.Name = "m_lbPositionP3X";
            this.m_lbPositionP3X.Size = new System.Drawing.Size(106, 13);
            this.m_lbPositionP3X.TabIndex = 21;
            this.m_lbPositionP3X.Text = "%POSITION_P3_X%";
            // 
            // m_lbPositionP3Y
            // 
            this.m_lbPositionP3Y.AutoSize = true;
            this.m_lbPositionP3Y.Location = new System.Drawing.Point(3, 237);
            this.m_lbPositionP3Y.Name = "m_lbPositionP3Y";
            this.m_lbPositionP3Y.Size = new System.Drawing.Size(106, 13);
            this.m_lbPositionP3Y.TabIndex = 22;
            this.m_lbPositionP3Y.Text = "%POSITION_P3_Y%";
            // 
            // m_cbPoint3
            // 
            this.m_cbPoint3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cbPoint3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbPoint3.FormattingEnabled = true;
            this.m_cbPoint3.Location = new System.Drawing.Point(115, 187);
            this.m_cbPoint3.Name = "m_cbPoint3";
            this.m_cbPoint3.Size = new System.Drawing.Size(212, 21);
            this.m_cbPoint3.TabIndex = 23;
            this.m_cbPoint3.SelectedIndexChanged += new System.EventHandler(this.m_cbPoint3_SelectedIndexChanged);
            // 
            // m_tbPositionX_P3
            // 
            this.m_tbPositionX_P3.Location = new System.Drawing.Point(115, 214);
            this.m_tbPositionX_P3.Name = "m_tbPositionX_P3";
            this.m_tbPositionX_P3.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionX_P3.TabIndex = 24;
            this.m_tbPositionX_P3.TextChanged += new System.EventHandler(this.m_tbPositionP3X_TextChanged);
            this.m_tbPositionX_P3.KeyPress += m_tbPositionX_P3_KeyPress;
            // 
            // m_tbPositionY_P3
            // 
            this.m_tbPositionY_P3.Location = new System.Drawing.Point(115, 240);
            this.m_tbPositionY_P3.Name = "m_tbPositionY_P3";
            this.m_tbPositionY_P3.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionY_P3.TabIndex = 25;
            this.m_tbPositionY_P3.TextChanged += new System.EventHandler(this.m_tbPositionP3Y_TextChanged);
            this.m_tbPositionY_P3.KeyPress += m_tbPositionY_P3_KeyPress;
            // 
            // m_btnApply
            // 
            this.m_btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnApply.Location = new System.Drawing.Point(186, 309);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Size = new System.Drawing.Size(75, 23);
            this.m_btnApply.TabIndex = 18;
            this.m_btnApply.Text = "%APPLY%";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // ui_tracking_object_angle
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 344);
            this.Controls.Add(this.m_btnApply);
            this.Controls.Add(this.m_tableLayoutPanel);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ui_tracking_object_angle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%TRACKING_OBJECT_ANGLE%";
            this.TopMost = true;
            this.m_tableLayoutPanel.ResumeLayout(false);
            this.m_tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPicker.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            UpdateMeasurementObject();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void m_btnApply_Click(object sender, EventArgs e)
        {
            UpdateMeasurementObject();
            if (ApplyEvent != null)
            {
                ApplyEvent(this);
            }
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_tbName_TextChanged(object sender, EventArgs e)
        {
            bool enabled = EnableButtons();
            m_btnOk.Enabled = enabled;
            m_btnApply.Enabled = enabled;
        }

        private void m_tbPositionX_P1_TextChanged(object sender, EventArgs e)
        {
            bool enabled = EnableButtons();
            m_btnOk.Enabled = enabled;
            m_btnApply.Enabled = enabled;
        }

        private void m_tbPositionY_P1_TextChanged(object sender, EventArgs e)
        {
            bool enabled = EnableButtons();
            m_btnOk.Enabled = enabled;
            m_btnApply.Enabled = enabled;
        }

        private void m_tbPositionX_P2_TextChanged(object sender, EventArgs e)
        {
            bool enabled = EnableButtons();
            m_btnOk.Enabled = enabled;
            m_btnApply.Enabled = enabled;
        }

        private void m_tbPositionY_P2_TextChanged(object sender, EventArgs e)
        {
            bool enabled = EnableButtons();
            m_btnOk.Enabled = enabled;
            m_btnApply.Enabled = enabled;
        }

        private void m_tbPositionP3X_TextChanged(object sender, EventArgs e)
        {
            bool enabled = EnableButtons();
            m_btnOk.Enabled = enabled;
            m_btnApply.Enabled = enabled;
        }

        private void m_tbPositionP3Y_TextChanged(object sender, EventArgs e)
        {
            bool enabled = EnableButtons();
            m_btnOk.Enabled = enabled;
            m_btnApply.Enabled = enabled;
        }

        private void m_cbPoint1_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enabled = EnableButtons();
            m_btnOk.Enabled = enabled;
            m_btnApply.Enabled = enabled;
        }

        private void m_cbPoint2_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enabled = EnableButtons();
            m_btnOk.Enabled = enabled;
            m_btnApply.Enabled = enabled;
        }

        private void m_cbPoint3_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enabled = EnableButtons();
            m_btnOk.Enabled = enabled;
            m_btnApply.Enabled = enabled;
        }

        private void m_colorPicker_ColorChanged(object sender, EventArgs e)
        {
            bool enabled = EnableButtons();
            m_btnOk.Enabled = enabled;
            m_btnApply.Enabled = enabled;
        }

        private void m_tbPositionX_P1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void m_tbPositionY_P1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void m_tbPositionX_P2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void m_tbPositionY_P2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

         private void m_tbPositionX_P3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void m_tbPositionY_P3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private System.Drawing.Color m_color;

        #region Windows Controls
        
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanel;
        private System.Windows.Forms.Label m_lbName;
        private System.Windows.Forms.Label m_lbPoint1;
        private System.Windows.Forms.Label m_lbPositionP1X;
        private System.Windows.Forms.Label m_lbPositionP1Y;
        private System.Windows.Forms.Label m_lbPoint2;
        private System.Windows.Forms.Label m_lbPositionP2X;
        private System.Windows.Forms.Label m_lbPositionP2Y;
        private System.Windows.Forms.Label m_lbColor;
        private System.Windows.Forms.TextBox m_tbName;
        private System.Windows.Forms.TextBox m_tbPositionX_P1;
        private System.Windows.Forms.TextBox m_tbPositionY_P1;
        private System.Windows.Forms.TextBox m_tbPositionX_P2;
        private System.Windows.Forms.TextBox m_tbPositionY_P2;
        private DevExpress.XtraEditors.ColorPickEdit m_colorPicker;
        private System.Windows.Forms.ComboBox m_cbPoint1;
        private System.Windows.Forms.ComboBox m_cbPoint2;
        private System.Windows.Forms.Label m_lbPoint3;
        private System.Windows.Forms.Label m_lbPositionP3X;
        private System.Windows.Forms.Label m_lbPositionP3Y;
        private System.Windows.Forms.ComboBox m_cbPoint3;
        private System.Windows.Forms.TextBox m_tbPositionX_P3;
        private System.Windows.Forms.TextBox m_tbPositionY_P3;
        private System.Windows.Forms.Button m_btnApply;        
        
        #endregion
    }
}
