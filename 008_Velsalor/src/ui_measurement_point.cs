/*
 * A dialog for editing a measurement point's name, integer X and Y position, and color. The
 * constructor stores the point and the logger, builds the controls, and then fills them from the
 * point, or from defaults when the point is null. Every text and color change re-evaluates the
 * same rule to enable Ok and Apply. Both buttons require the two position texts to parse as Int32
 * before UpdateMeasurementObject writes the fields back into the point. Apply then raises
 * ApplyEvent and leaves the form open, while Ok sets DialogResult.OK and closes it.
 */
namespace Velsalor
{
    using Velsalor.Application;
    using Velsalor.Measurement;
    using Velsalor.Resource;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class ui_measurement_point : Form
    {
        public ui_measurement_point(Velsalor.Measurement.Point measurement, Velsalor.Application.Logging logger)
        {
            // The flag records whether both initialization steps finished; if either one throws,
            // the finally block disposes the partly built form before the exception propagates.
            bool flag = false;
            this.m_measurement_point = measurement;
            this.m_logger = logger;
            try
            {
                this.InitializeComponent();
                // This must run after InitializeComponent, because it writes into the controls
                // created there.
                this.InitializeControls();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanel;
        private System.Windows.Forms.Label m_lbName;
        private System.Windows.Forms.Label m_lbPositionX;
        private System.Windows.Forms.Label m_lbPositionY;
        private System.Windows.Forms.Label m_lbColor;
        private TextBox m_tbName;
        private TextBox m_tbPositionX;
        private TextBox m_tbPositionY;
        private DevExpress.XtraEditors.ColorPickEdit m_colorPicker;
        public event ApplyEventHandler ApplyEvent;
        public delegate void ApplyEventHandler(object sender);
        private Velsalor.Measurement.Point m_measurement_point;
        private Velsalor.Application.Logging m_logger;

        private Button m_btnApply;
        /// <summary>
        /// Holds the color copied from the point (or black) at load time and from the picker in
        /// UpdateMeasurementObject, so GetColor sees picker changes only after Ok or Apply has
        /// succeeded.
        /// </summary>
        private Color m_color;
        private IContainer components;

        private void InitializeControls()
        {
            base.Text = Localization.GetString("RSTR_UI_MEASUREMENT_POINT_TITLE", "Measurement Point");
            m_lbName.Text = Localization.GetString("RSTR_UI_MEASUREMENT_POINT_NAME", "Name") + ":";
            m_lbPositionX.Text = Localization.GetString("RSTR_UI_MEASUREMENT_POINT_POSITION_X", "Position X") + ":";
            m_lbPositionY.Text = Localization.GetString("RSTR_UI_MEASUREMENT_POINT_POSITION_Y", "Position Y") + ":";
            m_lbColor.Text = Localization.GetString("RSTR_UI_MEASUREMENT_POINT_COLOR", "Color") + ":";
            m_btnOk.Text = Localization.GetString("RSTR_OK", "Ok");
            m_btnApply.Text = Localization.GetString("RSTR_APPLY", "Apply");
            m_btnCancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");

            // With a null point, the dialog shows an empty name, position 0,0 and black; the empty
            // name keeps Ok and Apply disabled until the user types one.
            if (m_measurement_point != null)
            {
                m_tbName.Text = m_measurement_point.Name;
                m_tbPositionX.Text = m_measurement_point.X.ToString();
                m_tbPositionY.Text = m_measurement_point.Y.ToString();
                m_color = m_measurement_point.Color;
            }
            else
            {
                m_tbName.Text = "";
                m_tbPositionX.Text = "0";
                m_tbPositionY.Text = "0";
                m_color = Color.Black;
            }
            m_colorPicker.Color = m_color;

            // These come after the Text and Color assignments above, whose change handlers may
            // already have enabled the buttons, so the dialog opens with Ok and Apply off until
            // the user edits a field.
            m_btnOk.Enabled = false;
            m_btnApply.Enabled = false;
        }

        /// <summary>
        /// Convert.ToInt32 throws on empty or out-of-range text, so callers run PositionsParse
        /// first. With a null point, only m_color changes.
        /// </summary>
        private void UpdateMeasurementObject()
        {
            m_color = m_colorPicker.Color;

            if (m_measurement_point != null)
            {
                m_measurement_point.Name = m_tbName.Text;
                m_measurement_point.X = Convert.ToInt32(m_tbPositionX.Text);
                m_measurement_point.Y = Convert.ToInt32(m_tbPositionY.Text);
                m_measurement_point.Color = m_color;
            }
        }

        public Color GetColor()
        {return m_color;}
        public String GetName() {return m_tbName.Text;}
        /// <summary>
        /// Each call converts the current text again; for example, "12" returns 12, while ""
        /// throws.
        /// </summary>
        public Int32 GetPositionX(){return Convert.ToInt32(m_tbPositionX.Text);}
        public Int32 GetPositionY(){return Convert.ToInt32(m_tbPositionY.Text);}

        /// <summary>
        /// Returns true only if both texts parse as Int32. The key filter admits digits, but
        /// "3000000000" passes it and fails here because it exceeds 2147483647, so Ok and Apply
        /// then return without any effect.
        /// </summary>
        private bool PositionsParse()
        {
            Int32 value;
            return Int32.TryParse(m_tbPositionX.Text, out value) && Int32.TryParse(m_tbPositionY.Text, out value);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbName = new System.Windows.Forms.Label();
            this.m_lbPositionX = new System.Windows.Forms.Label();
            this.m_lbPositionY = new System.Windows.Forms.Label();
            this.m_lbColor = new System.Windows.Forms.Label();
            this.m_tbName = new System.Windows.Forms.TextBox();
            this.m_tbPositionX = new System.Windows.Forms.TextBox();
            this.m_tbPositionY = new System.Windows.Forms.TextBox();
            this.m_colorPicker = new DevExpress.XtraEditors.ColorPickEdit();
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPicker.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(265, 124);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 6;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.Enabled = false;
            this.m_btnOk.Location = new System.Drawing.Point(103, 124);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 5;
            this.m_btnOk.Text = "%OK%";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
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
            this.m_tableLayoutPanel.Controls.Add(this.m_lbColor, 0, 3);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbName, 1, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX, 1, 1);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY, 1, 2);
            this.m_tableLayoutPanel.Controls.Add(this.m_colorPicker, 1, 3);
            this.m_tableLayoutPanel.Location = new System.Drawing.Point(12, 12);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            this.m_tableLayoutPanel.RowCount = 4;
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableLayoutPanel.Size = new System.Drawing.Size(328, 106);
            this.m_tableLayoutPanel.TabIndex = 7;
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
            this.m_lbColor.Location = new System.Drawing.Point(3, 78);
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
            this.m_tbName.Location = new System.Drawing.Point(96, 3);
            this.m_tbName.Name = "m_tbName";
            this.m_tbName.Size = new System.Drawing.Size(229, 20);
            this.m_tbName.TabIndex = 4;
            this.m_tbName.TextChanged += new System.EventHandler(this.m_tbName_TextChanged);
            // 
            // m_tbPositionX
            // 
            this.m_tbPositionX.Location = new System.Drawing.Point(96, 29);
            this.m_tbPositionX.Name = "m_tbPositionX";
            this.m_tbPositionX.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionX.TabIndex = 5;
            this.m_tbPositionX.TextChanged += new System.EventHandler(this.m_tbPositionX_TextChanged);
            this.m_tbPositionX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionX_KeyPress);
            // 
            // m_tbPositionY
            // 
            this.m_tbPositionY.Location = new System.Drawing.Point(96, 55);
            this.m_tbPositionY.Name = "m_tbPositionY";
            this.m_tbPositionY.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionY.TabIndex = 6;
            this.m_tbPositionY.TextChanged += new System.EventHandler(this.m_tbPositionY_TextChanged);
            this.m_tbPositionY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionY_KeyPress);

            //
            // m_colorPicker
            //
            this.m_colorPicker.EditValue = System.Drawing.Color.Empty;
            this.m_colorPicker.Location = new System.Drawing.Point(96, 81);
            this.m_colorPicker.Name = "m_colorPicker";
            this.m_colorPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.m_colorPicker.Properties.ColorChanged += new System.EventHandler(this.m_colorPicker_Properties_ColorChanged);
            this.m_colorPicker.Size = new System.Drawing.Size(144, 20);
            this.m_colorPicker.TabIndex = 7;
            this.m_colorPicker.ColorChanged += new System.EventHandler(this.m_colorPicker_ColorChanged);

            // 
            // m_btnApply
            // 
            this.m_btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnApply.Location = new System.Drawing.Point(184, 124);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_btnApply.Size = new System.Drawing.Size(75, 23);
            this.m_btnApply.TabIndex = 8;
            this.m_btnApply.Text = "%APPLY%";
            this.m_btnApply.UseVisualStyleBackColor = true;
            
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // ui_measurement_point
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 159);
            this.Controls.Add(this.m_btnApply);
            this.Controls.Add(this.m_tableLayoutPanel);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ui_measurement_point";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "%MEASUREMENT_POINT%";
            this.TopMost = true;
            this.m_tableLayoutPanel.ResumeLayout(false);
            this.m_tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPicker.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Writes the edits into the point and notifies subscribers, with this form as sender; the
        /// dialog stays open for further edits.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            if (!PositionsParse())
            {
                return;
            }
            UpdateMeasurementObject();
            if(this.ApplyEvent != null)
            {
                this.ApplyEvent(this);
            }
        }

        /// <summary>
        /// Nothing closes when parsing fails, so the user can correct the positions.
        /// </summary>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            if (!PositionsParse())
            {
                return;
            }
            UpdateMeasurementObject();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
           this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void m_tbName_TextChanged(object sender, EventArgs e)
        {
            // Ok and Apply are enabled only when the name, X and Y texts are all non-empty; the
            // color plays no part. For example, name "A", X "" and Y "5" gives disabled.
            m_btnOk.Enabled = ((m_tbName.Text.Length > 0) && (m_tbPositionX.Text.Length > 0) && (m_tbPositionY.Text.Length > 0)) ? true : false;
            m_btnApply.Enabled = ((m_tbName.Text.Length > 0) && (m_tbPositionX.Text.Length > 0) && (m_tbPositionY.Text.Length > 0)) ? true : false;
        }

        /// <summary>
        /// Both color events, on the editor's Properties and on the editor itself, apply the same
        /// text-based rule, so a color change alone re-enables the buttons only if all three texts
        /// are filled.
        /// </summary>
        private void m_colorPicker_Properties_ColorChanged(object sender, EventArgs e)
        {
            m_btnOk.Enabled = ((m_tbName.Text.Length > 0) && (m_tbPositionX.Text.Length > 0) && (m_tbPositionY.Text.Length > 0)) ? true : false;
            m_btnApply.Enabled = ((m_tbName.Text.Length > 0) && (m_tbPositionX.Text.Length > 0) && (m_tbPositionY.Text.Length > 0)) ? true : false;
        }

        private void m_tbPositionX_TextChanged(object sender, EventArgs e)
        {
            m_btnOk.Enabled = ((m_tbName.Text.Length > 0) && (m_tbPositionX.Text.Length > 0) && (m_tbPositionY.Text.Length > 0)) ? true : false;
            m_btnApply.Enabled = ((m_tbName.Text.Length > 0) && (m_tbPositionX.Text.Length > 0) && (m_tbPositionY.Text.Length > 0)) ? true : false;
        }

        private void m_tbPositionY_TextChanged(object sender, EventArgs e)
        {
            m_btnOk.Enabled = ((m_tbName.Text.Length > 0) && (m_tbPositionX.Text.Length > 0) && (m_tbPositionY.Text.Length > 0)) ? true : false;
            m_btnApply.Enabled = ((m_tbName.Text.Length > 0) && (m_tbPositionX.Text.Length > 0) && (m_tbPositionY.Text.Length > 0)) ? true : false;
        }

        private void m_colorPicker_ColorChanged(object sender, EventArgs e)
        {
            m_btnOk.Enabled = ((m_tbName.Text.Length > 0) && (m_tbPositionX.Text.Length > 0) && (m_tbPositionY.Text.Length > 0)) ? true : false;
            m_btnApply.Enabled = ((m_tbName.Text.Length > 0) && (m_tbPositionX.Text.Length > 0) && (m_tbPositionY.Text.Length > 0)) ? true : false;
        }

        private void m_tbPositionX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control characters such as backspace or Ctrl+V get through, so a
            // minus sign cannot be typed; a negative value can appear only by pasting or from the
            // loaded point.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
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
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }
        /// <summary>
        /// When disposing, the components container is released first, and base disposal still runs
        /// in the finally block even if that throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void DisposeComponents()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }
    }
}
