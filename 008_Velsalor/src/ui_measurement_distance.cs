/*
 * Runs a dialog that edits one Distance measurement: its name, two end points, a reference and a
 * color. The constructor stores the Distance and the shared measurement list and builds the
 * controls. It then fills three combo boxes with the Point and Reference objects that come before
 * the Distance in that list, and copies the Distance's current values into the controls. Every
 * edit re-runs EnableButtons to decide whether Ok and Apply are enabled. Ok and Apply both write
 * the controls back into the same Distance object through UpdateMeasurementObject. Apply then
 * raises ApplyEvent and keeps the dialog open, Ok closes with DialogResult.OK, and Cancel closes
 * without writing anything.
 */
namespace Velsalor
{
    using DevExpress.XtraEditors.Controls;
    using Velsalor.Application;
    using Velsalor.DotNet.WinForm;
    using Velsalor.Measurement;
    using Velsalor.Resource;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Point = System.Drawing.Point;

    /// <summary>
    /// Modal or modeless editor form that changes the Distance passed to the constructor in place
    /// rather than returning a new object.
    /// </summary>
    public class ui_measurement_distance : Form
    {
        /// <summary>
        /// The Distance being edited; ActualizeData and UpdateMeasurementObject both test it for
        /// null, and a null value leaves the form showing empty defaults.
        /// </summary>
        private Distance m_measurement_distance;
        /// <summary>
        /// Shared list whose order matters: the fill methods offer only the items that appear
        /// before m_measurement_distance in it.
        /// </summary>
        private List<Measurement.Measurement> m_measurements;
        private Application.Logging m_logger;
        private TableLayoutPanel m_tableLayoutPanel;
        private Label m_lbName;
        private Label m_lbPoint1;
        private Label m_lbPositionP1X;
        private Label m_lbPositionP1Y;
        private Label m_lbPoint2;
        private Label m_lbPositionP2X;
        private Label m_lbPositionP2Y;
        private Label m_lbColor;
        private TextBox m_tbName;
        private TextBox m_tbPositionX_P1;
        private TextBox m_tbPositionY_P1;
        private TextBox m_tbPositionX_P2;
        private TextBox m_tbPositionY_P2;
        private DevExpress.XtraEditors.ColorPickEdit m_colorPicker;
        private ComboBox m_cbPoint1;
        private ComboBox m_cbPoint2;
        private Button m_btnCancel;
        private Button m_btnOk;
        private Label m_lbReference;
        private ComboBox m_cbReference;
        private Button m_btnApply;
        /// <summary>
        /// Color shown in the picker; ActualizeData loads it from the Distance and
        /// UpdateMeasurementObject reads it back from the picker before storing it.
        /// </summary>
        private Color m_color;
        /// <summary>
        /// Backing delegate for ApplyEvent, combined and removed by the event accessors and read by
        /// raise_ApplyEvent.
        /// </summary>
        private ApplyEventHandler m_applyEventHandler;
        private Container components = null;

        public ui_measurement_distance(Distance measurement, List<Measurement.Measurement> measurements, Application.Logging logger)
        {
            this.m_measurement_distance = measurement;
            this.m_measurements = measurements;
            this.m_logger = logger;
            // flag becomes true only after both initialization steps finish, so if either one
            // throws, the finally block disposes the partly built form before the exception
            // propagates.
            bool flag = false;
            try
            {
                this.InitializeComponent();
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

        /// <summary>
        /// Standard dispose pattern: with A_0 true the components container is disposed first, and
        /// the finally block makes sure the base form is still disposed if that throws; with A_0
        /// false only the base form runs its cleanup.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (!A_0)
            {
                base.Dispose(false);
            }
            else
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Lays out a two-column table with labels in column 0 and editors in column 1; rows 0 to 8
        /// hold name, point 1, P1 X, P1 Y, point 2, P2 X, P2 Y, reference and color. Texts wrapped
        /// in percent signs are placeholders that InitializeControls overwrites. Ok starts
        /// disabled, is the AcceptButton so Enter clicks it once it is enabled, and Cancel is the
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tableLayoutPanel = new TableLayoutPanel();
            this.m_lbName = new Label();
            this.m_lbPoint1 = new Label();
            this.m_lbPositionP1X = new Label();
            this.m_lbPositionP1Y = new Label();
            this.m_lbPoint2 = new Label();
            this.m_lbPositionP2X = new Label();
            this.m_lbPositionP2Y = new Label();
            this.m_lbColor = new Label();
            this.m_tbName = new TextBox();
            this.m_tbPositionX_P1 = new TextBox();
            this.m_tbPositionY_P1 = new TextBox();
            this.m_tbPositionX_P2 = new TextBox();
            this.m_tbPositionY_P2 = new TextBox();
            this.m_colorPicker = new DevExpress.XtraEditors.ColorPickEdit();
            this.m_cbPoint1 = new ComboBox();
            this.m_cbPoint2 = new ComboBox();
            this.m_lbReference = new Label();
            this.m_cbReference = new ComboBox();
            this.m_btnCancel = new Button();
            this.m_btnOk = new Button();
            this.m_btnApply = new Button();
            this.m_tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize) this.m_colorPicker.Properties).BeginInit();
            base.SuspendLayout();
            this.m_tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tableLayoutPanel.ColumnCount = 2;
            this.m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.m_tableLayoutPanel.Controls.Add(this.m_lbName, 0, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPoint1, 0, 1);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP1X, 0, 2);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP1Y, 0, 3);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPoint2, 0, 4);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP2X, 0, 5);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP2Y, 0, 6);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbColor, 0, 8);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbName, 1, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX_P1, 1, 2);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY_P1, 1, 3);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX_P2, 1, 5);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY_P2, 1, 6);
            this.m_tableLayoutPanel.Controls.Add(this.m_colorPicker, 1, 8);
            this.m_tableLayoutPanel.Controls.Add(this.m_cbPoint1, 1, 1);
            this.m_tableLayoutPanel.Controls.Add(this.m_cbPoint2, 1, 4);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbReference, 0, 7);
            this.m_tableLayoutPanel.Controls.Add(this.m_cbReference, 1, 7);
            this.m_tableLayoutPanel.Location = new Point(12, 12);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            this.m_tableLayoutPanel.RowCount = 9;
            this.m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.m_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.m_tableLayoutPanel.Size = new Size(330, 0xef);
            this.m_tableLayoutPanel.TabIndex = 10;
            this.m_lbName.AutoSize = true;
            this.m_lbName.Location = new Point(3, 0);
            this.m_lbName.Name = "m_lbName";
            this.m_lbName.Size = new Size(0x36, 13);
            this.m_lbName.TabIndex = 0;
            this.m_lbName.Text = "%NAME%";
            this.m_lbPoint1.AutoSize = true;
            this.m_lbPoint1.Location = new Point(3, 0x1a);
            this.m_lbPoint1.Name = "m_lbPoint1";
            this.m_lbPoint1.Size = new Size(0x44, 13);
            this.m_lbPoint1.TabIndex = 3;
            this.m_lbPoint1.Text = "%POINT_1%";
            this.m_lbPositionP1X.AutoSize = true;
            this.m_lbPositionP1X.Location = new Point(3, 0x35);
            this.m_lbPositionP1X.Name = "m_lbPositionP1X";
            this.m_lbPositionP1X.Size = new Size(0x6a, 13);
            this.m_lbPositionP1X.TabIndex = 4;
            this.m_lbPositionP1X.Text = "%POSITION_P1_X%";
            this.m_lbPositionP1Y.AutoSize = true;
            this.m_lbPositionP1Y.Location = new Point(3, 0x4f);
            this.m_lbPositionP1Y.Name = "m_lbPositionP1Y";
            this.m_lbPositionP1Y.Size = new Size(0x6a, 13);
            this.m_lbPositionP1Y.TabIndex = 5;
            this.m_lbPositionP1Y.Text = "%POSITION_P1_Y%";
            this.m_lbPoint2.AutoSize = true;
            this.m_lbPoint2.Location = new Point(3, 0x69);
            this.m_lbPoint2.Name = "m_lbPoint2";
            this.m_lbPoint2.Size = new Size(0x44, 13);
            this.m_lbPoint2.TabIndex = 6;
            this.m_lbPoint2.Text = "%POINT_2%";
            this.m_lbPositionP2X.AutoSize = true;
            this.m_lbPositionP2X.Location = new Point(3, 0x84);
            this.m_lbPositionP2X.Name = "m_lbPositionP2X";
            this.m_lbPositionP2X.Size = new Size(0x62, 13);
            this.m_lbPositionP2X.TabIndex = 7;
            this.m_lbPositionP2X.Text = "%POSITION_P2_X";
            this.m_lbPositionP2Y.AutoSize = true;
            this.m_lbPositionP2Y.Location = new Point(3, 0x9e);
            this.m_lbPositionP2Y.Name = "m_lbPositionP2Y";
            this.m_lbPositionP2Y.Size = new Size(0x6a, 13);
            this.m_lbPositionP2Y.TabIndex = 8;
            this.m_lbPositionP2Y.Text = "%POSITION_P2_Y%";
            this.m_lbColor.AutoSize = true;
            this.m_lbColor.Location = new Point(3, 0xd3);
            this.m_lbColor.Name = "m_lbColor";
            this.m_lbColor.Size = new Size(60, 13);
            this.m_lbColor.TabIndex = 9;
            this.m_lbColor.Text = "%COLOR%";
            this.m_tbName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbName.Location = new Point(0x73, 3);
            this.m_tbName.Name = "m_tbName";
            this.m_tbName.Size = new Size(0xd4, 0x14);
            this.m_tbName.TabIndex = 10;
            this.m_tbName.TextChanged += new EventHandler(this.m_tbName_TextChanged);
            this.m_tbPositionX_P1.Location = new Point(0x73, 0x38);
            this.m_tbPositionX_P1.Name = "m_tbPositionX_P1";
            this.m_tbPositionX_P1.Size = new Size(0x34, 0x14);
            this.m_tbPositionX_P1.TabIndex = 13;
            this.m_tbPositionX_P1.TextChanged += new EventHandler(this.m_tbPositionX_P1_TextChanged);
            this.m_tbPositionX_P1.KeyPress += new KeyPressEventHandler(this.m_tbPositionX_P1_KeyPress);
            this.m_tbPositionY_P1.Location = new Point(0x73, 0x52);
            this.m_tbPositionY_P1.Name = "m_tbPositionY_P1";
            this.m_tbPositionY_P1.Size = new Size(0x34, 0x14);
            this.m_tbPositionY_P1.TabIndex = 14;
            this.m_tbPositionY_P1.TextChanged += new EventHandler(this.m_tbPositionY_P1_TextChanged);
            this.m_tbPositionY_P1.KeyPress += new KeyPressEventHandler(this.m_tbPositionY_P1_KeyPress);
            this.m_tbPositionX_P2.Location = new Point(0x73, 0x87);
            this.m_tbPositionX_P2.Name = "m_tbPositionX_P2";
            this.m_tbPositionX_P2.Size = new Size(0x34, 0x14);
            this.m_tbPositionX_P2.TabIndex = 15;
            this.m_tbPositionX_P2.TextChanged += new EventHandler(this.m_tbPositionX_P2_TextChanged);
            this.m_tbPositionX_P2.KeyPress += new KeyPressEventHandler(this.m_tbPositionX_P2_KeyPress);
            this.m_tbPositionY_P2.Location = new Point(0x73, 0xa1);
            this.m_tbPositionY_P2.Name = "m_tbPositionY_P2";
            this.m_tbPositionY_P2.Size = new Size(0x34, 0x14);
            this.m_tbPositionY_P2.TabIndex = 0x10;
            this.m_tbPositionY_P2.TextChanged += new EventHandler(this.m_tbPositionY_P2_TextChanged);
            this.m_tbPositionY_P2.KeyPress += new KeyPressEventHandler(this.m_tbPositionY_P2_KeyPress);
            this.m_colorPicker.EditValue = Color.Empty;
            this.m_colorPicker.Location = new Point(0x73, 0xd6);
            this.m_colorPicker.Name = "m_colorPicker";
            EditorButton[] buttons = new EditorButton[] { new EditorButton(ButtonPredefines.Combo) };
            this.m_colorPicker.Properties.Buttons.AddRange(buttons);
            this.m_colorPicker.Size = new Size(0x90, 20);
            this.m_colorPicker.TabIndex = 0x11;
            this.m_colorPicker.ColorChanged += new EventHandler(this.m_colorPicker_ColorChanged);
            this.m_cbPoint1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_cbPoint1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbPoint1.FormattingEnabled = true;
            this.m_cbPoint1.Location = new Point(0x73, 0x1d);
            this.m_cbPoint1.Name = "m_cbPoint1";
            this.m_cbPoint1.Size = new Size(0xd4, 0x15);
            this.m_cbPoint1.TabIndex = 0x12;
            this.m_cbPoint1.SelectedIndexChanged += new EventHandler(this.m_cbPoint1_SelectedIndexChanged);
            this.m_cbPoint2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_cbPoint2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbPoint2.FormattingEnabled = true;
            this.m_cbPoint2.Location = new Point(0x73, 0x6c);
            this.m_cbPoint2.Name = "m_cbPoint2";
            this.m_cbPoint2.Size = new Size(0xd4, 0x15);
            this.m_cbPoint2.TabIndex = 0x13;
            this.m_cbPoint2.SelectedIndexChanged += new EventHandler(this.m_cbPoint2_SelectedIndexChanged);
            this.m_lbReference.AutoSize = true;
            this.m_lbReference.Location = new Point(3, 0xb8);
            this.m_lbReference.Name = "m_lbReference";
            this.m_lbReference.Size = new Size(0x58, 13);
            this.m_lbReference.TabIndex = 20;
            this.m_lbReference.Text = "%REFERENCE%";
            this.m_cbReference.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_cbReference.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbReference.FormattingEnabled = true;
            this.m_cbReference.Location = new Point(0x73, 0xbb);
            this.m_cbReference.Name = "m_cbReference";
            this.m_cbReference.Size = new Size(0xd4, 0x15);
            this.m_cbReference.TabIndex = 0x15;
            this.m_cbReference.SelectedIndexChanged += new EventHandler(this.m_cbReference_SelectedIndexChanged);
            this.m_btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Location = new Point(0x10b, 0x101);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new Size(0x4b, 0x17);
            this.m_btnCancel.TabIndex = 12;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new EventHandler(this.m_btnCancel_Click);
            this.m_btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnOk.Enabled = false;
            this.m_btnOk.Location = new Point(0x68, 0x101);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.RightToLeft = RightToLeft.No;
            this.m_btnOk.Size = new Size(0x4b, 0x17);
            this.m_btnOk.TabIndex = 11;
            this.m_btnOk.Text = "%OK%";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new EventHandler(this.m_btnOk_Click);
            this.m_btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnApply.Location = new Point(0xba, 0x101);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.RightToLeft = RightToLeft.No;
            this.m_btnApply.Size = new Size(0x4b, 0x17);
            this.m_btnApply.TabIndex = 13;
            this.m_btnApply.Text = "%APPLY%";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new EventHandler(this.m_btnApply_Click);
            base.AcceptButton = this.m_btnOk;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.CancelButton = this.m_btnCancel;
            base.ClientSize = new Size(0x162, 0x120);
            base.Controls.Add(this.m_btnApply);
            base.Controls.Add(this.m_btnCancel);
            base.Controls.Add(this.m_btnOk);
            base.Controls.Add(this.m_tableLayoutPanel);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Name = "ui_measurement_distance";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "%MEASUREMENT_DISTANCE%";
            base.TopMost = true;
            this.m_tableLayoutPanel.ResumeLayout(false);
            this.m_tableLayoutPanel.PerformLayout();
            ((ISupportInitialize) this.m_colorPicker.Properties).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Replaces the placeholder texts with localized strings, using the second argument of each
        /// GetString call as the fallback, then fills the combo boxes and loads the Distance's
        /// data.
        /// </summary>
        private void InitializeControls()
        {
            this.Text = Localization.GetString("RSTR_UI_MEASUREMENT_DISTANCE_TITLE", "Measurement Distance");
            this.m_lbName.Text = Localization.GetString("RSTR_UI_MEASUREMENT_DISTANCE_NAME", "Name") + ":";
            this.m_lbPoint1.Text = Localization.GetString("RSTR_UI_MEASUREMENT_DISTANCE_POINT_1", "Point 1") + ":";
            this.m_lbPositionP1X.Text = Localization.GetString("RSTR_UI_MEASUREMENT_DISTANCE_POSITION_X_POINT_1", "P1 Position X") + ":";
            this.m_lbPositionP1Y.Text = Localization.GetString("RSTR_UI_MEASUREMENT_DISTANCE_POSITION_Y_POINT_1", "P1 Position Y") + ":";
            this.m_lbPoint2.Text = Localization.GetString("RSTR_UI_MEASUREMENT_DISTANCE_POINT_2", "Point 2") + ":";
            this.m_lbPositionP2X.Text = Localization.GetString("RSTR_UI_MEASUREMENT_DISTANCE_POSITION_X_POINT_2", "P2 Position X") + ":";
            this.m_lbPositionP2Y.Text = Localization.GetString("RSTR_UI_MEASUREMENT_DISTANCE_POSITION_Y_POINT_2", "P2 Position Y") + ":";
            this.m_lbReference.Text = Localization.GetString("RSTR_UI_MEASUREMENT_DISTANCE_REFERENCE", "Reference") + ":";
            this.m_lbColor.Text = Localization.GetString("RSTR_UI_MEASUREMENT_DISTANCE_COLOR", "Color") + ":";
            this.m_btnOk.Text = Localization.GetString("RSTR_OK", "Ok");
            this.m_btnApply.Text = Localization.GetString("RSTR_APPLY", "Apply");
            this.m_btnCancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");
            // m_color still holds its default value here; ActualizeData overwrites both the field
            // and the picker a few lines later.
            this.m_colorPicker.Color = this.m_color;
            // The combo boxes must be filled before ActualizeData, because ActualizeData selects
            // entries by searching their items.
            this.FillComboBoxP1();
            this.FillComboBoxP2();
            this.FillComboBoxReference();
            this.ActualizeData();
            // Loading data sets texts and selections, which fires the change handlers and can
            // enable the buttons; forcing them off afterwards keeps Ok and Apply disabled until
            // the user actually changes something.
            this.m_btnOk.Enabled = false;
            this.m_btnApply.Enabled = false;
        }

        private void ActualizeData()
        {
            // No Distance: clears the name, shows 0 for every coordinate, and sets SelectedIndex
            // to -1 so no entry is selected in any combo box.
            if (this.m_measurement_distance == null)
            {
                this.m_tbName.Text = "";
                this.m_cbPoint1.SelectedIndex = -1;
                this.m_tbPositionX_P1.Text = "0";
                this.m_tbPositionY_P1.Text = "0";
                this.m_cbPoint2.SelectedIndex = -1;
                this.m_tbPositionX_P2.Text = "0";
                this.m_tbPositionY_P2.Text = "0";
                this.m_cbReference.SelectedIndex = -1;
                Color black = Color.Black;
                this.m_color = black;
                this.m_colorPicker.Color = this.m_color;
            }
            else
            {
                this.m_tbName.Text = this.m_measurement_distance.Name;
                // A referenced P1 is located in the combo box by object identity. Its coordinates
                // come from that Point, so the position boxes show them read-only.
                if (this.m_measurement_distance.IsP1Reference())
                {
                    for (int num4 = 0; num4 < this.m_cbPoint1.Items.Count; num4++)
                    {
                        ComboBoxPtrItem item4 = (ComboBoxPtrItem) this.m_cbPoint1.Items[num4];
                        if (object.ReferenceEquals(item4.Pointer(), this.m_measurement_distance.P1))
                        {
                            this.m_cbPoint1.SelectedItem = item4;
                            break;
                        }
                    }
                    int num7 = this.m_measurement_distance.P1.X;
                    this.m_tbPositionX_P1.Text = num7.ToString();
                    int num8 = this.m_measurement_distance.P1.Y;
                    this.m_tbPositionY_P1.Text = num8.ToString();
                    this.m_tbPositionX_P1.Enabled = false;
                    this.m_tbPositionY_P1.Enabled = false;
                }
                else
                {
                    // A free P1 selects the entry whose pointer is null (the "None" item), and its
                    // coordinates stay editable.
                    for (int num2 = 0; num2 < this.m_cbPoint1.Items.Count; num2++)
                    {
                        ComboBoxPtrItem item2 = (ComboBoxPtrItem) this.m_cbPoint1.Items[num2];
                        if (item2.Pointer() == null)
                        {
                            this.m_cbPoint1.SelectedItem = item2;
                            break;
                        }
                    }
                    this.m_tbPositionX_P1.Text = this.m_measurement_distance.P1.X.ToString();
                    this.m_tbPositionY_P1.Text = this.m_measurement_distance.P1.Y.ToString();
                    this.m_tbPositionX_P1.Enabled = true;
                    this.m_tbPositionY_P1.Enabled = true;
                }
                // Same handling for P2 as for P1, but against m_cbPoint2.
                if (this.m_measurement_distance.IsP2Reference())
                {
                    for (int num = 0; num < this.m_cbPoint1.Items.Count; num++)
                    {
                        ComboBoxPtrItem item3 = (ComboBoxPtrItem) this.m_cbPoint2.Items[num];
                        if (object.ReferenceEquals(item3.Pointer(), this.m_measurement_distance.P2))
                        {
                            this.m_cbPoint2.SelectedItem = item3;
                            break;
                        }
                    }
                    int num9 = this.m_measurement_distance.P2.X;
                    this.m_tbPositionX_P2.Text = num9.ToString();
                    int num10 = this.m_measurement_distance.P2.Y;
                    this.m_tbPositionY_P2.Text = num10.ToString();
                    this.m_tbPositionX_P2.Enabled = false;
                    this.m_tbPositionY_P2.Enabled = false;
                }
                else
                {
                    for (int num3 = 0; num3 < this.m_cbPoint2.Items.Count; num3++)
                    {
                        ComboBoxPtrItem item = (ComboBoxPtrItem) this.m_cbPoint2.Items[num3];
                        if (item.Pointer() == null)
                        {
                            this.m_cbPoint2.SelectedItem = item;
                            break;
                        }
                    }
                    int num6 = this.m_measurement_distance.P2.X;
                    this.m_tbPositionX_P2.Text = num6.ToString();
                    int num5 = this.m_measurement_distance.P2.Y;
                    this.m_tbPositionY_P2.Text = num5.ToString();
                    this.m_tbPositionX_P2.Enabled = true;
                    this.m_tbPositionY_P2.Enabled = true;
                }
                // The reference is matched by identity. When Reference is null, the "None" item
                // matches because ReferenceEquals(null, null) is true. When nothing matches, the
                // selection set earlier is kept.
                for (int num = 0; num < this.m_cbReference.Items.Count; num++)
                {
                    ComboBoxPtrItem item5 = (ComboBoxPtrItem) this.m_cbReference.Items[num];
                    if (object.ReferenceEquals(item5.Pointer(), this.m_measurement_distance.Reference))
                    {
                        this.m_cbReference.SelectedItem = item5;
                        break;
                    }
                }
                Color color2 = this.m_measurement_distance.Color;
                this.m_color = color2;
                this.m_colorPicker.Color = this.m_color;
            }
        }

        /// <summary>
        /// Builds the point 1 list. For a list [A:Point, B:Reference, C:Point, this Distance,
        /// D:Point], the items become A, C, None, in that order. D is left out because the scan
        /// stops at the Distance. If the list is empty, only None is added; if the Distance is not
        /// in the list, the scan covers every item.
        /// </summary>
        private void FillComboBoxP1()
        {
            int index = 0;
            this.m_cbPoint1.Items.Insert(0, new ComboBoxPtrItem("None", null));
            int num2 = 0;
            if (index < this.m_measurements.Count)
            {
                // Stops at the edited Distance itself, so only measurements earlier in the list
                // can be picked.
                while (!object.ReferenceEquals(this.m_measurements[index], this.m_measurement_distance))
                {
                    Measurement.Point point = this.m_measurements[index] as Measurement.Point;
                    if (point != null)
                    {
                        // Inserting at the growing num2 keeps the points in list order and pushes
                        // the initial "None" entry to the end.
                        this.m_cbPoint1.Items.Insert(num2, new ComboBoxPtrItem(point.Name, point));
                        num2++;
                    }
                    index++;
                    if (index >= this.m_measurements.Count)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the point 2 list the same way as FillComboBoxP1, with the same ordering and the
        /// same stop at the edited Distance.
        /// </summary>
        private void FillComboBoxP2()
        {
            int index = 0;
            this.m_cbPoint2.Items.Insert(0, new ComboBoxPtrItem("None", null));
            int num2 = 0;
            if (index < this.m_measurements.Count)
            {
                while (!object.ReferenceEquals(this.m_measurements[index], this.m_measurement_distance))
                {
                    Measurement.Point point = this.m_measurements[index] as Measurement.Point;
                    if (point != null)
                    {
                        this.m_cbPoint2.Items.Insert(num2, new ComboBoxPtrItem(point.Name, point));
                        num2++;
                    }
                    index++;
                    if (index >= this.m_measurements.Count)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the reference list like the point lists, but keeps Reference objects instead of
        /// Points; "None" again ends up last.
        /// </summary>
        private void FillComboBoxReference()
        {
            int index = 0;
            this.m_cbReference.Items.Insert(0, new ComboBoxPtrItem("None", null));
            int num2 = 0;
            if (index < this.m_measurements.Count)
            {
                while (!object.ReferenceEquals(this.m_measurements[index], this.m_measurement_distance))
                {
                    Reference reference = this.m_measurements[index] as Reference;
                    if (reference != null)
                    {
                        this.m_cbReference.Items.Insert(num2, new ComboBoxPtrItem(reference.Name, reference));
                        num2++;
                    }
                    index++;
                    if (index >= this.m_measurements.Count)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Both accessors are Synchronized, so they lock on this form instance while combining or
        /// removing a handler.
        /// </summary>
        public event ApplyEventHandler ApplyEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_applyEventHandler = (ApplyEventHandler) Delegate.Combine(this.m_applyEventHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_applyEventHandler = (ApplyEventHandler) Delegate.Remove(this.m_applyEventHandler, value);
            }
        }

        [SpecialName]
        protected void raise_ApplyEvent(object value0)
        {
            // The handler is copied to a local first, so a remove running between the null check
            // and the call cannot leave a null delegate to invoke.
            ApplyEventHandler handler = this.m_applyEventHandler;
            if (handler != null)
            {
                handler(value0);
            }
        }

        /// <summary>
        /// Writes the edits into the Distance, then notifies subscribers with the form as sender
        /// while the dialog stays open.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            this.UpdateMeasurementObject();
            this.raise_ApplyEvent(this);
        }

        /// <summary>
        /// Closes without calling UpdateMeasurementObject, so the Distance keeps its values, except
        /// for anything already written by an earlier Apply.
        /// </summary>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Writes the edits first so that the Distance is already updated when the caller sees
        /// DialogResult.OK.
        /// </summary>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            this.UpdateMeasurementObject();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Every change handler below recomputes the same condition from EnableButtons; a combo or
        /// color change only counts if all required text boxes are non-empty.
        /// </summary>
        private void m_cbPoint1_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool flag = this.EnableButtons();
            this.m_btnOk.Enabled = flag;
            this.m_btnApply.Enabled = flag;
        }

        private void m_cbPoint2_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool flag = this.EnableButtons();
            this.m_btnOk.Enabled = flag;
            this.m_btnApply.Enabled = flag;
        }

        private void m_cbReference_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool flag = this.EnableButtons();
            this.m_btnOk.Enabled = flag;
            this.m_btnApply.Enabled = flag;
        }

        private void m_colorPicker_ColorChanged(object sender, EventArgs e)
        {
            bool flag = this.EnableButtons();
            this.m_btnOk.Enabled = flag;
            this.m_btnApply.Enabled = flag;
        }

        private void m_tbName_TextChanged(object sender, EventArgs e)
        {
            bool flag = this.EnableButtons();
            this.m_btnOk.Enabled = flag;
            this.m_btnApply.Enabled = flag;
        }

        /// <summary>
        /// Rejects any key that is neither a digit nor a control character such as Backspace, so a
        /// minus sign or a decimal point cannot be typed. Each position box has an identical
        /// filter.
        /// </summary>
        private void m_tbPositionX_P1_KeyPress(object sender, KeyPressEventArgs e)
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

        private void m_tbPositionX_P1_TextChanged(object sender, EventArgs e)
        {
            bool flag = this.EnableButtons();
            this.m_btnOk.Enabled = flag;
            this.m_btnApply.Enabled = flag;
        }

        private void m_tbPositionX_P2_KeyPress(object sender, KeyPressEventArgs e)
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

        private void m_tbPositionX_P2_TextChanged(object sender, EventArgs e)
        {
            bool flag = this.EnableButtons();
            this.m_btnOk.Enabled = flag;
            this.m_btnApply.Enabled = flag;
        }

        private void m_tbPositionY_P1_KeyPress(object sender, KeyPressEventArgs e)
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

        private void m_tbPositionY_P1_TextChanged(object sender, EventArgs e)
        {
            bool flag = this.EnableButtons();
            this.m_btnOk.Enabled = flag;
            this.m_btnApply.Enabled = flag;
        }

        private void m_tbPositionY_P2_KeyPress(object sender, KeyPressEventArgs e)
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

        private void m_tbPositionY_P2_TextChanged(object sender, EventArgs e)
        {
            bool flag = this.EnableButtons();
            this.m_btnOk.Enabled = flag;
            this.m_btnApply.Enabled = flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool EnableButtons()
        {
            // True only when the name and all four coordinate boxes contain at least one
            // character; for example, an empty name returns false no matter what else is entered.
            // The combo selections and the color are not checked.
            return ((((this.m_tbName.Text.Length > 0) && (this.m_tbPositionX_P1.Text.Length > 0)) && (this.m_tbPositionY_P1.Text.Length > 0)) && ((this.m_tbPositionX_P2.Text.Length > 0) && (this.m_tbPositionY_P2.Text.Length > 0)));
        }

        /// <summary>
        /// Copies the control values back into m_measurement_distance. When that field is null,
        /// only m_color is updated.
        /// </summary>
        private void UpdateMeasurementObject()
        {
            Color color = this.m_colorPicker.Color;
            this.m_color = color;
            if (this.m_measurement_distance != null)
            {
                this.m_measurement_distance.Name = this.m_tbName.Text;
                // SelectedIndex -1 means no entry is chosen, and P1 is then left as it was.
                if (this.m_cbPoint1.SelectedIndex >= 0)
                {
                    ComboBoxPtrItem item = (ComboBoxPtrItem) this.m_cbPoint1.Items[this.m_cbPoint1.SelectedIndex];
                    if (item.Pointer() == null)
                    {
                        // Before P1 is detached, a previously referenced Point gets TopLevel set
                        // back to true.
                        if (this.m_measurement_distance.IsP1Reference())
                        {
                            this.m_measurement_distance.P1.TopLevel = true;
                        }
                        this.m_measurement_distance.P1 = null;
                        Measurement.Point p1 = this.m_measurement_distance.P1;
                        if (p1 != null)
                        {
                            Int32 value;
                            // TryParse leaves a coordinate unchanged when the text is not a valid
                            // Int32, for example an over-long digit string such as 99999999999.
                            if (Int32.TryParse(this.m_tbPositionX_P1.Text, out value)) p1.X = value;
                            if (Int32.TryParse(this.m_tbPositionY_P1.Text, out value)) p1.Y = value;
                        }
                    }
                    else
                    {
                        // Switching to another Point gives the old referenced Point TopLevel true
                        // and the newly chosen one TopLevel false. The cast is valid because
                        // FillComboBoxP1 only adds Points with non-null pointers.
                        if (this.m_measurement_distance.IsP1Reference())
                        {
                            this.m_measurement_distance.P1.TopLevel = true;
                        }
                        Measurement.Point point2 = (Measurement.Point) item.Pointer();
                        point2.TopLevel = false;
                        this.m_measurement_distance.P1 = point2;
                    }
                }
                // Same steps for P2, driven by m_cbPoint2.
                if (this.m_cbPoint2.SelectedIndex >= 0)
                {
                    ComboBoxPtrItem item2 = (ComboBoxPtrItem) this.m_cbPoint2.Items[this.m_cbPoint2.SelectedIndex];
                    if (item2.Pointer() == null)
                    {
                        if (this.m_measurement_distance.IsP2Reference())
                        {
                            this.m_measurement_distance.P2.TopLevel = true;
                        }
                        this.m_measurement_distance.P2 = null;
                        Measurement.Point p2 = this.m_measurement_distance.P2;
                        if (p2 != null)
                        {
                            Int32 value;
                            if (Int32.TryParse(this.m_tbPositionX_P2.Text, out value)) p2.X = value;
                            if (Int32.TryParse(this.m_tbPositionY_P2.Text, out value)) p2.Y = value;
                        }
                    }
                    else
                    {
                        if (this.m_measurement_distance.IsP2Reference())
                        {
                            this.m_measurement_distance.P2.TopLevel = true;
                        }
                        Measurement.Point point4 = (Measurement.Point) item2.Pointer();
                        point4.TopLevel = false;
                        this.m_measurement_distance.P2 = point4;
                    }
                }
                // The reference follows the combo box: "None" clears it, and any other entry
                // assigns the Reference object it carries.
                if (this.m_cbReference.SelectedIndex >= 0)
                {
                    ComboBoxPtrItem item3 = (ComboBoxPtrItem) this.m_cbReference.Items[this.m_cbReference.SelectedIndex];
                    if (item3.Pointer() == null)
                    {
                        this.m_measurement_distance.Reference = null;
                    }
                    else
                    {
                        this.m_measurement_distance.Reference = (Reference) item3.Pointer();
                    }
                }
                // The color is written last, taken from m_color, which was read from the picker at
                // the start of this method.
                this.m_measurement_distance.Color = this.m_color;
            }
        }

        /// <summary>
        /// Signature for ApplyEvent handlers; the form passes itself as sender.
        /// </summary>
        public delegate void ApplyEventHandler(object sender);
    }
}
