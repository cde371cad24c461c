namespace Velsalor
{
partial class ui_measurement_velocity
{
	private System.ComponentModel.Container components = null;

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
			components.Dispose();
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		m_btnApply = new System.Windows.Forms.Button();
		m_btnCancel = new System.Windows.Forms.Button();
		m_btnOk = new System.Windows.Forms.Button();
		m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		m_lbName = new System.Windows.Forms.Label();
		m_lbPoint1 = new System.Windows.Forms.Label();
		m_lbPositionP1X = new System.Windows.Forms.Label();
		m_lbPositionP1Y = new System.Windows.Forms.Label();
		m_lbPoint2 = new System.Windows.Forms.Label();
		m_lbPositionP2X = new System.Windows.Forms.Label();
		m_lbPositionP2Y = new System.Windows.Forms.Label();
		m_lbColor = new System.Windows.Forms.Label();
		m_tbName = new System.Windows.Forms.TextBox();
		m_tbPositionX_P1 = new System.Windows.Forms.TextBox();
		m_tbPositionY_P1 = new System.Windows.Forms.TextBox();
		m_tbPositionX_P2 = new System.Windows.Forms.TextBox();
		m_tbPositionY_P2 = new System.Windows.Forms.TextBox();
		m_colorPicker = new DevExpress.XtraEditors.ColorPickEdit();
		m_cbPoint1 = new System.Windows.Forms.ComboBox();
		m_cbPoint2 = new System.Windows.Forms.ComboBox();
		m_lbImageNoP1 = new System.Windows.Forms.Label();
		m_lbImageNoP2 = new System.Windows.Forms.Label();
		m_tbImageNoP1 = new System.Windows.Forms.TextBox();
		m_tbImageNoP2 = new System.Windows.Forms.TextBox();
		m_cbReference = new System.Windows.Forms.ComboBox();
		m_lbReference = new System.Windows.Forms.Label();
		m_tableLayoutPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)m_colorPicker.Properties).BeginInit();
		this.SuspendLayout();
		//
		//m_btnApply
		//
		this.m_btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.m_btnApply.Location = new System.Drawing.Point(188, 308);
		this.m_btnApply.Name = "m_btnApply";
		this.m_btnApply.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.m_btnApply.Size = new System.Drawing.Size(75, 23);
		this.m_btnApply.TabIndex = 13;
		this.m_btnApply.Text = "%APPLY%";
		this.m_btnApply.UseVisualStyleBackColor = true;
		this.m_btnApply.Click += new System.EventHandler(m_btnApply_Click);
		//
		//m_btnCancel
		//
		this.m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.m_btnCancel.Location = new System.Drawing.Point(269, 308);
		this.m_btnCancel.Name = "m_btnCancel";
		this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
		this.m_btnCancel.TabIndex = 12;
		this.m_btnCancel.Text = "%CANCEL%";
		this.m_btnCancel.UseVisualStyleBackColor = true;
		this.m_btnCancel.Click += new System.EventHandler(m_btnCancel_Click);
		//
		//m_btnOk
		//
		this.m_btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.m_btnOk.Enabled = false;
		this.m_btnOk.Location = new System.Drawing.Point(107, 308);
		this.m_btnOk.Name = "m_btnOk";
		this.m_btnOk.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.m_btnOk.Size = new System.Drawing.Size(75, 23);
		this.m_btnOk.TabIndex = 11;
		this.m_btnOk.Text = "%OK%";
		this.m_btnOk.UseVisualStyleBackColor = true;
		this.m_btnOk.Click += new System.EventHandler(m_btnOk_Click);
		//
		//m_tableLayoutPanel
		//
		this.m_tableLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
		this.m_tableLayoutPanel.ColumnCount = 2;
		this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.m_tableLayoutPanel.Controls.Add(this.m_lbName, 0, 0);
		this.m_tableLayoutPanel.Controls.Add(this.m_lbPoint1, 0, 2);
		this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP1X, 0, 3);
		this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP1Y, 0, 4);
		this.m_tableLayoutPanel.Controls.Add(this.m_lbPoint2, 0, 6);
		this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP2X, 0, 7);
		this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP2Y, 0, 8);
		this.m_tableLayoutPanel.Controls.Add(this.m_lbColor, 0, 10);
		this.m_tableLayoutPanel.Controls.Add(this.m_tbName, 1, 0);
		this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX_P1, 1, 3);
		this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY_P1, 1, 4);
		this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX_P2, 1, 7);
		this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY_P2, 1, 8);
		this.m_tableLayoutPanel.Controls.Add(this.m_colorPicker, 1, 10);
		this.m_tableLayoutPanel.Controls.Add(this.m_cbPoint1, 1, 2);
		this.m_tableLayoutPanel.Controls.Add(this.m_cbPoint2, 1, 6);
		this.m_tableLayoutPanel.Controls.Add(this.m_lbImageNoP1, 0, 1);
		this.m_tableLayoutPanel.Controls.Add(this.m_lbImageNoP2, 0, 5);
		this.m_tableLayoutPanel.Controls.Add(this.m_tbImageNoP1, 1, 1);
		this.m_tableLayoutPanel.Controls.Add(this.m_tbImageNoP2, 1, 5);
		this.m_tableLayoutPanel.Controls.Add(this.m_cbReference, 1, 9);
		this.m_tableLayoutPanel.Controls.Add(this.m_lbReference, 0, 9);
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
		this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		this.m_tableLayoutPanel.Size = new System.Drawing.Size(330, 290);
		this.m_tableLayoutPanel.TabIndex = 14;
		//
		//m_lbName
		//
		this.m_lbName.AutoSize = true;
		this.m_lbName.Location = new System.Drawing.Point(3, 0);
		this.m_lbName.Name = "m_lbName";
		this.m_lbName.Size = new System.Drawing.Size(54, 13);
		this.m_lbName.TabIndex = 0;
		this.m_lbName.Text = "%NAME%";
		//
		//m_lbPoint1
		//
		this.m_lbPoint1.AutoSize = true;
		this.m_lbPoint1.Location = new System.Drawing.Point(3, 52);
		this.m_lbPoint1.Name = "m_lbPoint1";
		this.m_lbPoint1.Size = new System.Drawing.Size(68, 13);
		this.m_lbPoint1.TabIndex = 3;
		this.m_lbPoint1.Text = "%POINT_1%";
		//
		//m_lbPositionP1X
		//
		this.m_lbPositionP1X.AutoSize = true;
		this.m_lbPositionP1X.Location = new System.Drawing.Point(3, 79);
		this.m_lbPositionP1X.Name = "m_lbPositionP1X";
		this.m_lbPositionP1X.Size = new System.Drawing.Size(106, 13);
		this.m_lbPositionP1X.TabIndex = 4;
		this.m_lbPositionP1X.Text = "%POSITION_P1_X%";
		//
		//m_lbPositionP1Y
		//
		this.m_lbPositionP1Y.AutoSize = true;
		this.m_lbPositionP1Y.Location = new System.Drawing.Point(3, 105);
		this.m_lbPositionP1Y.Name = "m_lbPositionP1Y";
		this.m_lbPositionP1Y.Size = new System.Drawing.Size(106, 13);
		this.m_lbPositionP1Y.TabIndex = 5;
		this.m_lbPositionP1Y.Text = "%POSITION_P1_Y%";
		//
		//m_lbPoint2
		//
		this.m_lbPoint2.AutoSize = true;
		this.m_lbPoint2.Location = new System.Drawing.Point(3, 157);
		this.m_lbPoint2.Name = "m_lbPoint2";
		this.m_lbPoint2.Size = new System.Drawing.Size(68, 13);
		this.m_lbPoint2.TabIndex = 6;
		this.m_lbPoint2.Text = "%POINT_2%";
		//
		//m_lbPositionP2X
		//
		this.m_lbPositionP2X.AutoSize = true;
		this.m_lbPositionP2X.Location = new System.Drawing.Point(3, 184);
		this.m_lbPositionP2X.Name = "m_lbPositionP2X";
		this.m_lbPositionP2X.Size = new System.Drawing.Size(106, 13);
		this.m_lbPositionP2X.TabIndex = 7;
		this.m_lbPositionP2X.Text = "%POSITION_P2_X%";
		//
		//m_lbPositionP2Y
		//
		this.m_lbPositionP2Y.AutoSize = true;
		this.m_lbPositionP2Y.Location = new System.Drawing.Point(3, 210);
		this.m_lbPositionP2Y.Name = "m_lbPositionP2Y";
		this.m_lbPositionP2Y.Size = new System.Drawing.Size(106, 13);
		this.m_lbPositionP2Y.TabIndex = 8;
		this.m_lbPositionP2Y.Text = "%POSITION_P2_Y%";
		//
		//m_lbColor
		//
		this.m_lbColor.AutoSize = true;
		this.m_lbColor.Location = new System.Drawing.Point(3, 263);
		this.m_lbColor.Name = "m_lbColor";
		this.m_lbColor.Size = new System.Drawing.Size(60, 13);
		this.m_lbColor.TabIndex = 9;
		this.m_lbColor.Text = "%COLOR%";
		//
		//m_tbName
		//
		this.m_tbName.Anchor = System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
		this.m_tbName.Location = new System.Drawing.Point(115, 3);
		this.m_tbName.Name = "m_tbName";
		this.m_tbName.Size = new System.Drawing.Size(212, 20);
		this.m_tbName.TabIndex = 10;
		this.m_tbName.TextChanged += new System.EventHandler(m_tbName_TextChanged);
		//
		//m_tbPositionX_P1
		//
		this.m_tbPositionX_P1.Location = new System.Drawing.Point(115, 82);
		this.m_tbPositionX_P1.Name = "m_tbPositionX_P1";
		this.m_tbPositionX_P1.Size = new System.Drawing.Size(52, 20);
		this.m_tbPositionX_P1.TabIndex = 13;
		this.m_tbPositionX_P1.TextChanged += new System.EventHandler(m_tbPositionX_P1_TextChanged);
		this.m_tbPositionX_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(m_tbPositionX_P1_KeyPress);
		//
		//m_tbPositionY_P1
		//
		this.m_tbPositionY_P1.Location = new System.Drawing.Point(115, 108);
		this.m_tbPositionY_P1.Name = "m_tbPositionY_P1";
		this.m_tbPositionY_P1.Size = new System.Drawing.Size(52, 20);
		this.m_tbPositionY_P1.TabIndex = 14;
		this.m_tbPositionY_P1.TextChanged += new System.EventHandler(m_tbPositionY_P1_TextChanged);
		this.m_tbPositionY_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(m_tbPositionY_P1_KeyPress);
		//
		//m_tbPositionX_P2
		//
		this.m_tbPositionX_P2.Location = new System.Drawing.Point(115, 187);
		this.m_tbPositionX_P2.Name = "m_tbPositionX_P2";
		this.m_tbPositionX_P2.Size = new System.Drawing.Size(52, 20);
		this.m_tbPositionX_P2.TabIndex = 15;
		this.m_tbPositionX_P2.TextChanged += new System.EventHandler(m_tbPositionX_P2_TextChanged);
		this.m_tbPositionX_P2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(m_tbPositionX_P2_KeyPress);
		//
		//m_tbPositionY_P2
		//
		this.m_tbPositionY_P2.Location = new System.Drawing.Point(115, 213);
		this.m_tbPositionY_P2.Name = "m_tbPositionY_P2";
		this.m_tbPositionY_P2.Size = new System.Drawing.Size(52, 20);
		this.m_tbPositionY_P2.TabIndex = 16;
		this.m_tbPositionY_P2.TextChanged += new System.EventHandler(m_tbPositionY_P2_TextChanged);
		this.m_tbPositionY_P2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(m_tbPositionY_P2_KeyPress);
		//
		//m_colorPicker
		//
		this.m_colorPicker.EditValue = System.Drawing.Color.Empty;
		this.m_colorPicker.Location = new System.Drawing.Point(115, 266);
		this.m_colorPicker.Name = "m_colorPicker";
		this.m_colorPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.m_colorPicker.Size = new System.Drawing.Size(144, 20);
		this.m_colorPicker.TabIndex = 17;
		this.m_colorPicker.TextChanged += new System.EventHandler(m_colorPicker_TextChanged);
		//
		//m_cbPoint1
		//
		this.m_cbPoint1.Anchor = System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
		this.m_cbPoint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.m_cbPoint1.FormattingEnabled = true;
		this.m_cbPoint1.Location = new System.Drawing.Point(115, 55);
		this.m_cbPoint1.Name = "m_cbPoint1";
		this.m_cbPoint1.Size = new System.Drawing.Size(212, 21);
		this.m_cbPoint1.TabIndex = 18;
		this.m_cbPoint1.SelectedIndexChanged += new System.EventHandler(m_cbPoint1_SelectedIndexChanged);
		//
		//m_cbPoint2
		//
		this.m_cbPoint2.Anchor = System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
		this.m_cbPoint2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.m_cbPoint2.FormattingEnabled = true;
		this.m_cbPoint2.Location = new System.Drawing.Point(115, 160);
		this.m_cbPoint2.Name = "m_cbPoint2";
		this.m_cbPoint2.Size = new System.Drawing.Size(212, 21);
		this.m_cbPoint2.TabIndex = 19;
		this.m_cbPoint2.SelectedIndexChanged += new System.EventHandler(m_cbPoint2_SelectedIndexChanged);
		//
		//m_lbImageNoP1
		//
		this.m_lbImageNoP1.AutoSize = true;
		this.m_lbImageNoP1.Location = new System.Drawing.Point(3, 26);
		this.m_lbImageNoP1.Name = "m_lbImageNoP1";
		this.m_lbImageNoP1.Size = new System.Drawing.Size(98, 13);
		this.m_lbImageNoP1.TabIndex = 20;
		this.m_lbImageNoP1.Text = "%IMAGE_NO_P1%";
		//
		//m_lbImageNoP2
		//
		this.m_lbImageNoP2.AutoSize = true;
		this.m_lbImageNoP2.Location = new System.Drawing.Point(3, 131);
		this.m_lbImageNoP2.Name = "m_lbImageNoP2";
		this.m_lbImageNoP2.Size = new System.Drawing.Size(98, 13);
		this.m_lbImageNoP2.TabIndex = 21;
		this.m_lbImageNoP2.Text = "%IMAGE_NO_P2%";
		//
		//m_tbImageNoP1
		//
		this.m_tbImageNoP1.Location = new System.Drawing.Point(115, 29);
		this.m_tbImageNoP1.Name = "m_tbImageNoP1";
		this.m_tbImageNoP1.Size = new System.Drawing.Size(100, 20);
		this.m_tbImageNoP1.TabIndex = 22;
		this.m_tbImageNoP1.TextChanged += new System.EventHandler(m_tbImageNoP1_TextChanged);
		this.m_tbImageNoP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(m_tbImageNoP1_KeyPress);
		//
		//m_tbImageNoP2
		//
		this.m_tbImageNoP2.Location = new System.Drawing.Point(115, 134);
		this.m_tbImageNoP2.Name = "m_tbImageNoP2";
		this.m_tbImageNoP2.Size = new System.Drawing.Size(100, 20);
		this.m_tbImageNoP2.TabIndex = 23;
		this.m_tbImageNoP2.TextChanged += new System.EventHandler(m_tbImageNoP2_TextChanged);
		this.m_tbImageNoP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(m_tbImageNoP2_KeyPress);
		//
		//m_cbReference
		//
		this.m_cbReference.Anchor = System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
		this.m_cbReference.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.m_cbReference.FormattingEnabled = true;
		this.m_cbReference.Location = new System.Drawing.Point(115, 239);
		this.m_cbReference.Name = "m_cbReference";
		this.m_cbReference.Size = new System.Drawing.Size(212, 21);
		this.m_cbReference.TabIndex = 25;
		this.m_cbReference.SelectedIndexChanged += new System.EventHandler(m_cbReference_SelectedIndexChanged);
		//
		//m_lbReference
		//
		this.m_lbReference.AutoSize = true;
		this.m_lbReference.Location = new System.Drawing.Point(3, 236);
		this.m_lbReference.Name = "m_lbReference";
		this.m_lbReference.Size = new System.Drawing.Size(88, 13);
		this.m_lbReference.TabIndex = 24;
		this.m_lbReference.Text = "%REFERENCE%";
		//
		//ui_measurement_velocity
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.ClientSize = new System.Drawing.Size(354, 339);
		this.Controls.Add(this.m_tableLayoutPanel);
		this.Controls.Add(this.m_btnApply);
		this.Controls.Add(this.m_btnCancel);
		this.Controls.Add(this.m_btnOk);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.Name = "ui_measurement_velocity";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "%MEASUREMENT_VELOCITY%";
		this.TopMost = true;
		m_tableLayoutPanel.ResumeLayout(false);
		m_tableLayoutPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)m_colorPicker.Properties).EndInit();
		this.ResumeLayout(false);
	}

	private System.Windows.Forms.Button m_btnApply;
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
	private System.Windows.Forms.Label m_lbImageNoP1;
	private System.Windows.Forms.Label m_lbImageNoP2;
	private System.Windows.Forms.TextBox m_tbImageNoP1;
	private System.Windows.Forms.TextBox m_tbImageNoP2;
	private System.Windows.Forms.Label m_lbReference;
	private System.Windows.Forms.ComboBox m_cbReference;
}
}
