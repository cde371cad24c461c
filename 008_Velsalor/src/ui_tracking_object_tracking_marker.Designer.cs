namespace Velsalor
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using System.Collections.Generic;
    using System.Data;
    using System.Drawing.Imaging;
    using Velsalor.Resource;
    using Velsalor.Tracking;
    using Velsalor.DotNet.WinForm;
    using DevExpress.XtraEditors;

    public class ui_tracking_object_tracking_marker : Form
    {
        private TableLayoutPanel m_tableLayoutPanel;
        private Label m_lbName;
        private Label m_lbPositionX;
        private Label m_lbPositionY;
        private Label m_lbColor;
        private TextBox m_tbName;
        private TextBox m_tbPositionX;
        private TextBox m_tbPositionY;
        private ColorPickEdit m_colorPicker;
        private Button m_btnApply;
        private Button m_btnCancel;
        private Button m_btnOk;
        private Label m_lbROIWidth;
        private Label m_lbROIHeight;
        private TextBox m_tbROIWidth;
        private TextBox m_tbROIHeight;
        private Label m_lbReference;
        private ComboBox m_cbReference;

        private Color m_color;

        private TrackingMarker m_tracking_marker;
        private List<TrackingObject> m_tracking_objects;

        private System.ComponentModel.Container components;
        
        public ui_tracking_object_tracking_marker(TrackingMarker tracking_marker, List<TrackingObject> tracking_objects)
        {
            this.m_tracking_marker = tracking_marker;

            this.m_tracking_objects = tracking_objects;

            bool initialized = false;
            try
            {
                InitializeComponent();
                InitializeControls();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void InitializeControls()
        {
            
            this.Text = Localization.GetString("RSTR_UI_TRACKING_OBJECT_TRACKING_MARKER_TITLE", "Tracking Marker");

            m_lbName.Text = Localization.GetString("RSTR_UI_TRACKING_OBJECT_TRACKING_MARKER_NAME", "Name") + ":";
            m_lbPositionX.Text = Localization.GetString("RSTR_UI_TRACKING_OBJECT_TRACKING_MARKER_POSITION_X", "Position X") + ":";
            m_lbPositionY.Text = Localization.GetString("RSTR_UI_TRACKING_OBJECT_TRACKING_MARKER_POSITION_Y", "Position Y") + ":";
            m_lbROIWidth.Text = Localization.GetString("RSTR_UI_TRACKING_OBJECT_TRACKING_MARKER_ROI_WIDTH", "Width") + ":";
            m_lbROIHeight.Text = Localization.GetString("RSTR_UI_TRACKING_OBJECT_TRACKING_MARKER_ROI_HEIGHT", "Height") + ":";
            m_lbReference.Text = Localization.GetString("RSTR_UI_TRACKING_OBJECT_TRACKING_MARKER_REFERENCE", "Reference") + ":";
            m_lbColor.Text = Localization.GetString("RSTR_UI_TRACKING_OBJECT_TRACKING_MARKER_COLOR", "Color") + ":";
            
            m_btnOk.Text = Localization.GetString("RSTR_OK", "Ok");
            m_btnApply.Text = Localization.GetString("RSTR_APPLY", "Apply");
            m_btnCancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");

            FillComboBoxReference();

            ActualizeData();
            
            m_btnOk.Enabled = false;
            m_btnApply.Enabled = false;
        }

        private void ActualizeData()
        {
            TrackingMarker tracking_marker = this.m_tracking_marker;
            if (tracking_marker != null)
            {
                this.m_tbName.Text = tracking_marker.Name;
                TrajectoryPoint point = ShownPoint();
                this.m_tbPositionX.Text = (point != null ? (int)Math.Round(point.X) : this.m_tracking_marker.X).ToString();
                this.m_tbPositionY.Text = (point != null ? (int)Math.Round(point.Y) : this.m_tracking_marker.Y).ToString();
                this.m_tbROIWidth.Text = this.m_tracking_marker.ROIWidth.ToString();
                this.m_tbROIHeight.Text = this.m_tracking_marker.ROIHeight.ToString();

                if (this.m_tracking_marker.Reference != null)
                {
                    for (int i = 0; i < this.m_cbReference.Items.Count; i++)
                    {
                        ComboBoxPtrItem comboBoxPtrItem = (ComboBoxPtrItem)this.m_cbReference.Items[i];
                        if (comboBoxPtrItem.Pointer() == (object)this.m_tracking_marker.Reference)
                        {
                            this.m_cbReference.SelectedItem = comboBoxPtrItem;
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.m_cbReference.Items.Count; i++)
                    {
                        ComboBoxPtrItem comboBoxPtrItem = (ComboBoxPtrItem)this.m_cbReference.Items[i];
                        if (comboBoxPtrItem.Pointer() == null)
                        {
                            this.m_cbReference.SelectedItem = comboBoxPtrItem;
                            break;
                        }
                    }
                }

                this.m_color = this.m_tracking_marker.Color;
                this.m_colorPicker.Color = this.m_color;
            }
            else
            {
                this.m_tbName.Text = "";
                this.m_tbPositionX.Text = "0";
                this.m_tbPositionY.Text = "0";
                this.m_tbROIWidth.Text = "0";
                this.m_tbROIHeight.Text = "0";
                this.m_cbReference.SelectedIndex = -1;
                this.m_color = Color.Black;
                this.m_colorPicker.Color = this.m_color;
            }
        }

        private void UpdateTrackingObject()
        {
            this.m_color = this.m_colorPicker.Color;

            if (this.m_tracking_marker != null)
            {
                this.m_tracking_marker.Name = this.m_tbName.Text;
                Int32 value;
                if (Int32.TryParse(this.m_tbPositionX.Text, out value)) this.m_tracking_marker.X = value;
                if (Int32.TryParse(this.m_tbPositionY.Text, out value)) this.m_tracking_marker.Y = value;
                // A position changed on an image the marker was tracked on moves its point there.
                TrajectoryPoint point = ShownPoint();
                if (point != null && (this.m_tracking_marker.X != (int)Math.Round(point.X) || this.m_tracking_marker.Y != (int)Math.Round(point.Y)))
                {
                    point.X = this.m_tracking_marker.X;
                    point.Y = this.m_tracking_marker.Y;
                    this.m_tracking_marker.ReCalculateDataSet();
                }
                if (Int32.TryParse(this.m_tbROIWidth.Text, out value)) this.m_tracking_marker.ROIWidth = value;
                if (Int32.TryParse(this.m_tbROIHeight.Text, out value)) this.m_tracking_marker.ROIHeight = value;

                if (this.m_cbReference.SelectedIndex >= 0)
                {
                    ComboBoxPtrItem combobox_item = (ComboBoxPtrItem)this.m_cbReference.Items[this.m_cbReference.SelectedIndex];

                    if (combobox_item.Pointer() != null)
                    {
                        Reference reference = (Reference)combobox_item.Pointer();
                        
                        // The reference chosen before lets go of this marker.
                        if (this.m_tracking_marker.Reference != null)
                            this.m_tracking_marker.Reference.ParentGuid = Guid.Empty;
                        this.m_tracking_marker.Reference = reference;

                        Guid guid_tracking_marker = this.m_tracking_marker.Guid;
                        reference.ParentGuid = guid_tracking_marker;                        
                    }
                    else
                    {
                        if (this.m_tracking_marker.Reference != null)
                        {
                            this.m_tracking_marker.Reference.ParentGuid = Guid.Empty;
                            this.m_tracking_marker.Reference = null;
                        }                        
                    }
                }                

                this.m_tracking_marker.Color = this.m_color;
            }
        }
        
        /// <summary>
        /// The marker's tracked point on the image shown (ImageNo), or null where it has none:
        /// there it is drawn, and tracking from that image starts, at this point, not at X/Y.
        /// </summary>
        private TrajectoryPoint ShownPoint()
        {
            TrajectoryPoint point = this.m_tracking_marker.GetTrajectoryPoint(this.m_tracking_marker.ImageNo);
            return (point != null && point.X >= 0 && point.Y >= 0) ? point : null;
        }

        private void FillComboBoxReference()
        {
            ComboBoxPtrItem cbi_null = new ComboBoxPtrItem("None", null);
            this.m_cbReference.Items.Insert(0, cbi_null);

            int index = 0;
            for (int i = 0; i < this.m_tracking_objects.Count; i++)
            {
                object obj = this.m_tracking_objects[i];

                Reference reference = obj as Reference;

                if (reference != null)
                {
                    this.m_cbReference.Items.Insert(index, new ComboBoxPtrItem(reference.Name, reference));
                    index++;
                }
            }
        }

        private void EnableButtons()
        {
            this.m_btnOk.Enabled = this.m_tbName.Text.Length > 0 && this.m_tbPositionX.Text.Length > 0 && this.m_tbPositionY.Text.Length > 0 && this.m_tbROIWidth.Text.Length > 0 && this.m_tbROIHeight.Text.Length > 0;
            this.m_btnApply.Enabled = this.m_tbName.Text.Length > 0 && this.m_tbPositionX.Text.Length > 0 && this.m_tbPositionY.Text.Length > 0 && this.m_tbROIWidth.Text.Length > 0 && this.m_tbROIHeight.Text.Length > 0;
        }

        public delegate void ApplyEventHandler(object sender);
        public event ApplyEventHandler ApplyEvent;
        protected void raise_ApplyEvent(object value0)
        {
            var handler = this.ApplyEvent;
            if (handler != null)
                handler(value0);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {

                    if (components != null)
                    {
                        components.Dispose();
                    }

                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbName = new System.Windows.Forms.Label();
            this.m_lbPositionX = new System.Windows.Forms.Label();
            this.m_lbPositionY = new System.Windows.Forms.Label();
            this.m_lbColor = new System.Windows.Forms.Label();
            this.m_tbName = new System.Windows.Forms.TextBox();
            this.m_tbPositionX = new System.Windows.Forms.TextBox();
            this.m_tbPositionY = new System.Windows.Forms.TextBox();
            this.m_colorPicker = new DevExpress.XtraEditors.ColorPickEdit();
            this.m_lbROIWidth = new System.Windows.Forms.Label();
            this.m_lbROIHeight = new System.Windows.Forms.Label();
            this.m_tbROIWidth = new System.Windows.Forms.TextBox();
            this.m_tbROIHeight = new System.Windows.Forms.TextBox();
            this.m_lbReference = new System.Windows.Forms.Label();
            this.m_cbReference = new System.Windows.Forms.ComboBox();
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPicker.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tableLayoutPanel
            // 
            this.m_tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tableLayoutPanel.ColumnCount = 2;
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.Controls.Add(this.m_lbName, 0, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionX, 0, 1);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionY, 0, 2);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbColor, 0, 6);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbName, 1, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX, 1, 1);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY, 1, 2);
            this.m_tableLayoutPanel.Controls.Add(this.m_colorPicker, 1, 6);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbROIWidth, 0, 3);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbROIHeight, 0, 4);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbROIWidth, 1, 3);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbROIHeight, 1, 4);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbReference, 0, 5);
            this.m_tableLayoutPanel.Controls.Add(this.m_cbReference, 1, 5);
            this.m_tableLayoutPanel.Location = new System.Drawing.Point(12, 12);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            this.m_tableLayoutPanel.RowCount = 7;
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.Size = new System.Drawing.Size(328, 185);
            this.m_tableLayoutPanel.TabIndex = 8;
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
            // m_lbPositionX
            // 
            this.m_lbPositionX.AutoSize = true;
            this.m_lbPositionX.Location = new System.Drawing.Point(3, 26);
            this.m_lbPositionX.Name = "m_lbPositionX";
            this.m_lbPositionX.Size = new System.Drawing.Size(87, 13);
            this.m_lbPositionX.TabIndex = 1;
            this.m_lbPositionX.Text = "%POSITION_X%";
            // 
            // m_lbPositionY
            // 
            this.m_lbPositionY.AutoSize = true;
            this.m_lbPositionY.Location = new System.Drawing.Point(3, 52);
            this.m_lbPositionY.Name = "m_lbPositionY";
            this.m_lbPositionY.Size = new System.Drawing.Size(87, 13);
            this.m_lbPositionY.TabIndex = 2;
            this.m_lbPositionY.Text = "%POSITION_Y%";
            // 
            // m_lbColor
            // 
            this.m_lbColor.AutoSize = true;
            this.m_lbColor.Location = new System.Drawing.Point(3, 157);
            this.m_lbColor.Name = "m_lbColor";
            this.m_lbColor.Size = new System.Drawing.Size(60, 13);
            this.m_lbColor.TabIndex = 3;
            this.m_lbColor.Text = "%COLOR%";
            // 
            // m_tbName
            // 
            this.m_tbName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbName.Location = new System.Drawing.Point(98, 3);
            this.m_tbName.Name = "m_tbName";
            this.m_tbName.Size = new System.Drawing.Size(229, 20);
            this.m_tbName.TabIndex = 4;
            this.m_tbName.TextChanged += new System.EventHandler(this.m_tbName_TextChanged);
            // 
            // m_tbPositionX
            // 
            this.m_tbPositionX.Location = new System.Drawing.Point(98, 29);
            this.m_tbPositionX.Name = "m_tbPositionX";
            this.m_tbPositionX.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionX.TabIndex = 5;
            this.m_tbPositionX.TextChanged += new System.EventHandler(this.m_tbPositionX_TextChanged);
            this.m_tbPositionX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionX_KeyPress);
            // 
            // m_tbPositionY
            // 
            this.m_tbPositionY.Location = new System.Drawing.Point(98, 55);
            this.m_tbPositionY.Name = "m_tbPositionY";
            this.m_tbPositionY.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionY.TabIndex = 6;
            this.m_tbPositionY.TextChanged += new System.EventHandler(this.m_tbPositionY_TextChanged);
            this.m_tbPositionY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionY_KeyPress);
            // 
            // m_colorPicker
            // 
            this.m_colorPicker.EditValue = System.Drawing.Color.Empty;
            this.m_colorPicker.Location = new System.Drawing.Point(98, 160);
            this.m_colorPicker.Name = "m_colorPicker";
            this.m_colorPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_colorPicker.Size = new System.Drawing.Size(144, 20);
            this.m_colorPicker.TabIndex = 7;
            this.m_colorPicker.ColorChanged += new System.EventHandler(this.m_colorPicker_ColorChanged);
            // 
            // m_lbROIWidth
            // 
            this.m_lbROIWidth.AutoSize = true;
            this.m_lbROIWidth.Location = new System.Drawing.Point(3, 78);
            this.m_lbROIWidth.Name = "m_lbROIWidth";
            this.m_lbROIWidth.Size = new System.Drawing.Size(85, 13);
            this.m_lbROIWidth.TabIndex = 8;
            this.m_lbROIWidth.Text = "%ROI_WIDTH%";
            // 
            // m_lbROIHeight
            // 
            this.m_lbROIHeight.AutoSize = true;
            this.m_lbROIHeight.Location = new System.Drawing.Point(3, 104);
            this.m_lbROIHeight.Name = "m_lbROIHeight";
            this.m_lbROIHeight.Size = new System.Drawing.Size(89, 13);
            this.m_lbROIHeight.TabIndex = 9;
            this.m_lbROIHeight.Text = "%ROI_HEIGHT%";
            // 
            // m_tbROIWidth
            // 
            this.m_tbROIWidth.Location = new System.Drawing.Point(98, 81);
            this.m_tbROIWidth.Name = "m_tbROIWidth";
            this.m_tbROIWidth.Size = new System.Drawing.Size(52, 20);
            this.m_tbROIWidth.TabIndex = 10;
            this.m_tbROIWidth.TextChanged += new System.EventHandler(this.m_tbROIWidth_TextChanged);
            this.m_tbROIWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbROIWidth_KeyPress);
            // 
            // m_tbROIHeight
            // 
            this.m_tbROIHeight.Location = new System.Drawing.Point(98, 107);
            this.m_tbROIHeight.Name = "m_tbROIHeight";
            this.m_tbROIHeight.Size = new System.Drawing.Size(52, 20);
            this.m_tbROIHeight.TabIndex = 11;
            this.m_tbROIHeight.TextChanged += new System.EventHandler(this.m_tbROIHeight_TextChanged);
            this.m_tbROIHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbROIHeight_KeyPress);
            // 
            // m_lbReference
            // 
            this.m_lbReference.AutoSize = true;
            this.m_lbReference.Location = new System.Drawing.Point(3, 130);
            this.m_lbReference.Name = "m_lbReference";
            this.m_lbReference.Size = new System.Drawing.Size(88, 13);
            this.m_lbReference.TabIndex = 12;
            this.m_lbReference.Text = "%REFERENCE%";
            // 
            // m_cbReference
            // 
            this.m_cbReference.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cbReference.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbReference.FormattingEnabled = true;
            this.m_cbReference.Location = new System.Drawing.Point(98, 133);
            this.m_cbReference.Name = "m_cbReference";
            this.m_cbReference.Size = new System.Drawing.Size(229, 21);
            this.m_cbReference.TabIndex = 13;
            this.m_cbReference.SelectedIndexChanged += new System.EventHandler(this.m_cbReference_SelectedIndexChanged);
            // 
            // m_btnApply
            // 
            this.m_btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnApply.Location = new System.Drawing.Point(188, 203);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_btnApply.Size = new System.Drawing.Size(75, 23);
            this.m_btnApply.TabIndex = 11;
            this.m_btnApply.Text = "%APPLY%";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(269, 203);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 10;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.Enabled = false;
            this.m_btnOk.Location = new System.Drawing.Point(107, 203);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 9;
            this.m_btnOk.Text = "%OK%";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // ui_tracking_object_tracking_marker
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 234);
            this.Controls.Add(this.m_btnApply);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ui_tracking_object_tracking_marker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%TRACKING_OBJECT_TRACKING_MARKER%";
            this.TopMost = true;
            this.m_tableLayoutPanel.ResumeLayout(false);
            this.m_tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPicker.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private void m_btnApply_Click(object sender, EventArgs e)
        {
            this.UpdateTrackingObject();

            raise_ApplyEvent(this);
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            this.UpdateTrackingObject();

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void m_tbName_TextChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        private void m_tbPositionX_TextChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        private void m_tbPositionY_TextChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        private void m_tbROIWidth_TextChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        private void m_tbROIHeight_TextChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        private void m_colorPicker_ColorChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        private void m_tbPositionX_KeyPress(object sender, KeyPressEventArgs e)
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

        private void m_tbPositionY_KeyPress(object sender, KeyPressEventArgs e)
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

        private void m_tbROIWidth_KeyPress(object sender, KeyPressEventArgs e)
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

        private void m_tbROIHeight_KeyPress(object sender, KeyPressEventArgs e)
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

        private void m_cbReference_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }        
    }
}
