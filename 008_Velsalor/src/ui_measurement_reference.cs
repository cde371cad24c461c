/*
 * A dialog that edits one Reference measurement in place: its name, unit, reference value, two
 * endpoints and color. Construction builds the controls, fills both point combo boxes from the
 * points listed before the reference, and copies the reference's values into the controls. Each
 * edit of a field recomputes whether Ok and Apply are enabled. Both buttons write the controls
 * back into the same Reference object through UpdateMeasurementObject; Apply then raises
 * ApplyEvent, and Ok closes with DialogResult.OK. Cancel closes without writing, so anything
 * already applied stays on the object.
 */
namespace Velsalor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using Velsalor.Application;
    using Velsalor.DotNet.WinForm;
    using Velsalor.Measurement;
    using Velsalor.Resource;

    public class ui_measurement_reference : Form
    {
		private System.Windows.Forms.Button m_btnApply;
        private Button m_btnCancel;
        private Button m_btnOk;
		private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanel;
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
        private ColorPickEdit m_colorPicker;
        private ComboBox m_cbPoint1;
        private ComboBox m_cbPoint2;
		private Label m_lbUnit;
		private System.Windows.Forms.TextBox m_tbUnit;
        /// <summary>
        /// The object being edited, changed in place. It may be null, in which case the dialog
        /// shows defaults and UpdateMeasurementObject writes nothing back.
        /// </summary>
        private Velsalor.Measurement.Reference m_measurement_reference;
        /// <summary>
        /// Scanned in order for Point entries to offer as endpoints. Only entries before the edited
        /// reference are considered.
        /// </summary>
        private List<Velsalor.Measurement.Measurement> m_measurements;
        /// <summary>
        /// Working color. ActualizeData loads it from the reference, and UpdateMeasurementObject
        /// reads it back from the picker before storing it on the reference.
        /// </summary>
        private System.Drawing.Color m_color;
        private Velsalor.Application.Logging m_logger;
		private Label m_lbRefValue;
		private TextBox m_tbRefValue;
        private System.ComponentModel.Container components;

        public ui_measurement_reference(Velsalor.Measurement.Reference measurement, List<Velsalor.Measurement.Measurement> measurements, Velsalor.Application.Logging logger)
		{
			m_measurement_reference = measurement;
            m_measurements = measurements;
            m_logger = logger;

            // Stays false if either initializer throws, so the finally block disposes the
            // half-built form before the exception reaches the caller, which never receives the
            // instance.
            Boolean ok = false;
			
			try
			{
	            InitializeComponent();
	            InitializeControls();
                ok = true;

            }
            finally
            {
                if (!ok)
                    base.Dispose(true);
			}
		}



        private void DisposeComponents()
        {
            if (this.components != null)
                this.components.Dispose();
        }

        /// <summary>
        /// Replaces the designer placeholder texts with localized strings, each key passed with an
        /// English default. The combo boxes must be filled before ActualizeData runs, because
        /// ActualizeData selects the matching endpoints by searching their items.
        /// </summary>
        private void InitializeControls()
        {
            // set text
            Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_REFERENCE_TITLE", "Measurement Reference");
            m_lbName.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_REFERENCE_NAME", "Name") + ":";
			m_lbUnit.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_REFERENCE_UNIT", "Unit") + ":";
			m_lbRefValue.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_REFERENCE_REF_VALUE", "Reference value") + ":";
			m_lbPoint1.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_REFERENCE_POINT_1", "Point 1") + ":";
            m_lbPositionP1X.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_REFERENCE_POSITION_X_POINT_1", "P1 Position X") + ":";
            m_lbPositionP1Y.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_REFERENCE_POSITION_Y_POINT_1","P1 Position Y") + ":";
            m_lbPoint2.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_REFERENCE_POINT_2","Point 2") + ":";
            m_lbPositionP2X.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_REFERENCE_POSITION_X_POINT_2","P2 Position X") + ":";
            m_lbPositionP2Y.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_REFERENCE_POSITION_Y_POINT_2","P2 Position Y") + ":";
            m_lbColor.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_REFERENCE_COLOR","Color") + ":";
            m_btnOk.Text = Velsalor.Resource.Localization.GetString("RSTR_OK", "Ok");
            m_btnApply.Text = Velsalor.Resource.Localization.GetString("RSTR_APPLY", "Apply");
            m_btnCancel.Text = Velsalor.Resource.Localization.GetString("RSTR_CANCEL","Cancel");

            // set color picker
            m_colorPicker.Color = m_color;

            // fill combobox for p1
            FillComboBoxP1();

            // fill combobox for p2
            FillComboBoxP2();

            // actualize data from selected item
            ActualizeData();

            // disable buttons
            m_btnOk.Enabled = false;
            // Both buttons are switched off after ActualizeData because setting texts there fires
            // the TextChanged handlers, which may already have enabled them. The dialog therefore
            // opens with Ok and Apply disabled until the user edits something.
            m_btnApply.Enabled = false;
        }

        /// <summary>
        /// Copies the reference into the controls. For each endpoint it picks the combo item whose
        /// pointer matches, or the None item when the endpoint is not a reference point.
        /// </summary>
        private void ActualizeData()
        {
            int i = 0;

            if (m_measurement_reference != null)
            {
                // fill textfield
                m_tbName.Text = m_measurement_reference.Name;
				m_tbUnit.Text = m_measurement_reference.Unit;
				// Convert.ToString uses the current culture, so 2.5 may appear as "2,5". The key
				// filter and UpdateMeasurementObject accept either separator.
				m_tbRefValue.Text = System.Convert.ToString(m_measurement_reference.ReferenceValue);

                // The endpoint is an existing point, so its combo item is found by comparing
                // pointers with ==. The coordinate boxes are disabled because the position comes
                // from that point.
                if (m_measurement_reference.IsP1Reference())
                {
                    // fill combobox for Point 1
                    for (i = 0; i < m_cbPoint1.Items.Count; i++)
                    {
                        ComboBoxPtrItem item = (ComboBoxPtrItem)m_cbPoint1.Items[i];
                        if (item.Pointer() == m_measurement_reference.P1)
                        {
                            m_cbPoint1.SelectedItem = item;
                            break;
                        }
                    }

                    m_tbPositionX_P1.Text = m_measurement_reference.P1.X.ToString();
                    m_tbPositionY_P1.Text = m_measurement_reference.P1.Y.ToString();

					m_tbPositionX_P1.Enabled = false;
					m_tbPositionY_P1.Enabled = false;
                }
                else
                {
                    // fill combobox for Point 1
                    for (i = 0; i < m_cbPoint1.Items.Count; i++)
                    {
                        ComboBoxPtrItem item = (ComboBoxPtrItem)m_cbPoint1.Items[i];
                        if (item.Pointer() == null)
                        {
                            m_cbPoint1.SelectedItem = item;
                            break;
                        }
                    }

                    // This branch still reads P1's coordinates, so P1 is expected to be set even
                    // when it is not a reference point. The boxes stay editable here.
                    m_tbPositionX_P1.Text = m_measurement_reference.P1.X.ToString();
                    m_tbPositionY_P1.Text = m_measurement_reference.P1.Y.ToString();

					m_tbPositionX_P1.Enabled = true;
					m_tbPositionY_P1.Enabled = true;
                }

                // Same selection logic as for P1, applied to the second endpoint and its combo
                // box.
                if (m_measurement_reference.IsP2Reference())
                {
                    // fill combobox for Point 2
                    for (i = 0; i < m_cbPoint2.Items.Count; i++)
                    {
                        ComboBoxPtrItem item = (ComboBoxPtrItem)m_cbPoint2.Items[i];
                        if (item.Pointer() == m_measurement_reference.P2)
                        {
                            m_cbPoint2.SelectedItem = item;                            
                            break;
                        }
                    }

                    m_tbPositionX_P2.Text = m_measurement_reference.P2.X.ToString();
					m_tbPositionY_P2.Text = m_measurement_reference.P2.Y.ToString();

					m_tbPositionX_P2.Enabled = false;
					m_tbPositionY_P2.Enabled = false;
                }
                else
                {
                    // fill combobox for Point 2
                    for (i = 0; i < m_cbPoint2.Items.Count; i++)
                    {
                        ComboBoxPtrItem item = (ComboBoxPtrItem)m_cbPoint2.Items[i];
                        if (item.Pointer() == null)
                        {
                            m_cbPoint2.SelectedItem = item;
                            break;
                        }
                    }

                    m_tbPositionX_P2.Text = m_measurement_reference.P2.X.ToString();
					m_tbPositionY_P2.Text = m_measurement_reference.P2.Y.ToString();

					m_tbPositionX_P2.Enabled = true;
					m_tbPositionY_P2.Enabled = true;
                }
                               

                m_color = m_measurement_reference.Color;
                m_colorPicker.Color = m_color;
            }
            else
            {
                // With no reference, the fields reset to an empty name and unit, zero coordinates
                // and no combo selection. The reference value box keeps its text, which is empty
                // at construction.
                m_tbName.Text = "";
                m_tbUnit.Text = "";
                m_cbPoint1.SelectedIndex = -1;
                m_tbPositionX_P1.Text = "0";
                m_tbPositionY_P1.Text = "0";
                m_cbPoint2.SelectedIndex = -1;
                m_tbPositionX_P2.Text = "0";
                m_tbPositionY_P2.Text = "0";                

                m_color = System.Drawing.Color.Black;
                m_colorPicker.Color = m_color;
            }
        }

        /// <summary>
        /// Builds the P1 choices. Each point is inserted at a rising offset, so the points keep
        /// list order and push None to the end. Example: [A(Point), B, C(Point), Ref, D(Point)]
        /// yields A, C, None, because D follows the reference.
        /// </summary>
        private void FillComboBoxP1()
        {
            int i = 0;

            // add None
            ComboBoxPtrItem item = new ComboBoxPtrItem("None", null);
            m_cbPoint1.Items.Insert(0, item);

            int offset = 0;

            for (i = 0; i < m_measurements.Count; i++)
            {
                // Stops at the edited reference so that only earlier points are offered. If the
                // reference is not in the list, every point is offered.
                if (m_measurements[i] == m_measurement_reference)
                    break;

                Velsalor.Measurement.Point p = m_measurements[i] as Velsalor.Measurement.Point;
                if (p != null)
                {
                    m_cbPoint1.Items.Insert(offset, new ComboBoxPtrItem(p.Name, p));
                    offset++;
                }
            }
        }

        /// <summary>
        /// Same as FillComboBoxP1, but for the second combo box. The two boxes hold separate item
        /// objects that wrap the same points.
        /// </summary>
        private void FillComboBoxP2()
        {
            int i = 0;

            // add None
            ComboBoxPtrItem item = new ComboBoxPtrItem("None", null);
            m_cbPoint2.Items.Insert(0, item);

            int offset = 0;

            for (i = 0; i < m_measurements.Count; i++)
            {
                if (m_measurements[i] == m_measurement_reference)
                    break;

                Velsalor.Measurement.Point p = m_measurements[i] as Velsalor.Measurement.Point;
                if (p != null)
                {
                    m_cbPoint2.Items.Insert(offset, new ComboBoxPtrItem(p.Name, p));
                    offset++;
                }
            }
        }

        /// <summary>
        /// Writes the control values into the reference. For each endpoint it hands the TopLevel
        /// flag between the outgoing and incoming point. It is called only from Ok and Apply, which
        /// are enabled only while EnableButtons accepts the current texts.
        /// </summary>
        private void UpdateMeasurementObject()
        {
            m_color = m_colorPicker.Color;

            if (m_measurement_reference != null)
            {
                m_measurement_reference.Name = m_tbName.Text;
                m_measurement_reference.Unit = m_tbUnit.Text;
				
				string value = m_tbRefValue.Text;
				value = value.Replace(",",".");
				m_measurement_reference.ReferenceValue = System.Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);

                // A SelectedIndex of -1 (no selection, as after a null reference) leaves P1
                // untouched.
                if (m_cbPoint1.SelectedIndex >= 0)
                {
                    ComboBoxPtrItem item = (ComboBoxPtrItem)(m_cbPoint1.Items[m_cbPoint1.SelectedIndex]);

                    // Point Position 1
                    if (item.Pointer() != null)
                    {
                        // The outgoing reference point gets TopLevel back before P1 is reassigned,
                        // and the incoming point loses it. Reselecting the same point sets the
                        // flag true and then false, so it ends false.
                        if (m_measurement_reference.IsP1Reference())
                            m_measurement_reference.P1.TopLevel = true;

                        Velsalor.Measurement.Point p1 = (Velsalor.Measurement.Point)item.Pointer();
                        p1.TopLevel = false;

                        m_measurement_reference.P1 = p1;                        
                    }
                    else
                    {
                        // Choosing None releases the previous reference point back to TopLevel
                        // before the endpoint is cleared.
                        if (m_measurement_reference.IsP1Reference())
                            m_measurement_reference.P1.TopLevel = true;

                        m_measurement_reference.P1 = null;

                        // The typed coordinates apply only if P1 reads back non-null after the
                        // null assignment. Text that fails Int32.TryParse leaves that coordinate
                        // as it was.
                        if (m_measurement_reference.P1 != null)
                        {
                            Int32 position;
                            if (Int32.TryParse(m_tbPositionX_P1.Text, out position)) m_measurement_reference.P1.X = position;
                            if (Int32.TryParse(m_tbPositionY_P1.Text, out position)) m_measurement_reference.P1.Y = position;
                        }
                    }
                }

                // Mirrors the P1 handling for the second endpoint, including the TopLevel handover
                // and the conditional coordinate write.
                if (m_cbPoint2.SelectedIndex >= 0)
                {
                    ComboBoxPtrItem item = (ComboBoxPtrItem)(m_cbPoint2.Items[m_cbPoint2.SelectedIndex]);

                    // Point Position 2
                    if (item.Pointer() != null)
                    {
                        if (m_measurement_reference.IsP2Reference())
                            m_measurement_reference.P2.TopLevel = true;

                        Velsalor.Measurement.Point p2 = (Velsalor.Measurement.Point)item.Pointer();
                        p2.TopLevel = false;

                        m_measurement_reference.P2 = p2;                        
                    }
                    else
                    {
                        if (m_measurement_reference.IsP2Reference())
                            m_measurement_reference.P2.TopLevel = true;

                        m_measurement_reference.P2 = null;

                        if (m_measurement_reference.P2 != null)
                        {
                            Int32 position;
                            if (Int32.TryParse(m_tbPositionX_P2.Text, out position)) m_measurement_reference.P2.X = position;
                            if (Int32.TryParse(m_tbPositionY_P2.Text, out position)) m_measurement_reference.P2.Y = position;
                        }
                    }
                }

                // The color is written last, taken from the picker at the start of this method.
                m_measurement_reference.Color = m_color;
            }
        }

        /// <summary>
        /// True only when name, unit, reference value and all four coordinate texts are non-empty,
        /// and the reference value is a length above zero. Point selection and color are not
        /// checked.
        /// </summary>
        private Boolean EnableButtons()
        {
            // Example: "0,5" becomes "0.5", parses to 0.5 and passes. "0", "," and "" all fail,
            // which keeps both buttons disabled.
            double ref_value;
            // enables the button, when all fields of the dialog are set
            if (m_tbName.Text.Length > 0 && m_tbUnit.Text.Length > 0 &&
                m_tbPositionX_P1.Text.Length > 0 && m_tbPositionY_P1.Text.Length > 0 &&
                m_tbPositionX_P2.Text.Length > 0 && m_tbPositionY_P2.Text.Length > 0 && 
				Double.TryParse(m_tbRefValue.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out ref_value) && ref_value > 0.0)
                return true;

            return false;
        }

        public delegate void ApplyEventHandler(object sender);

        /// <summary>
        /// Raised by Apply after the reference has been updated, with the dialog as sender, so
        /// listeners can react to applied changes while the dialog stays open.
        /// </summary>
        public event ApplyEventHandler ApplyEvent;
        protected void raise_ApplyEvent(object value0)
        {
            // Copies the delegate to a local first, so a handler removed between the null check
            // and the call cannot cause a null invocation.
            ApplyEventHandler applyEvent = ApplyEvent;
            if (applyEvent != null)
                applyEvent(value0);
        }

        /// <summary>
        /// Creates and places the controls in a ten-row, two-column table. The %…% texts are
        /// placeholders that InitializeControls overwrites. Ok starts disabled and is the
        /// AcceptButton, and Cancel is the CancelButton. The form stays on top and stays out of the
        /// taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_btnApply = new System.Windows.Forms.Button();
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
            this.m_lbUnit = new System.Windows.Forms.Label();
            this.m_tbUnit = new System.Windows.Forms.TextBox();
            this.m_lbRefValue = new System.Windows.Forms.Label();
            this.m_tbRefValue = new System.Windows.Forms.TextBox();
            this.m_tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPicker.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnApply
            // 
            this.m_btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnApply.Location = new System.Drawing.Point(186, 276);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_btnApply.Size = new System.Drawing.Size(75, 23);
            this.m_btnApply.TabIndex = 13;
            this.m_btnApply.Text = "%APPLY%";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(267, 276);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 12;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.Enabled = false;
            this.m_btnOk.Location = new System.Drawing.Point(105, 276);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 11;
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
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPoint1, 0, 3);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP1X, 0, 4);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP1Y, 0, 5);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPoint2, 0, 6);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP2X, 0, 7);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP2Y, 0, 8);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbColor, 0, 9);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbName, 1, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX_P1, 1, 4);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY_P1, 1, 5);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX_P2, 1, 7);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY_P2, 1, 8);
            this.m_tableLayoutPanel.Controls.Add(this.m_colorPicker, 1, 9);
            this.m_tableLayoutPanel.Controls.Add(this.m_cbPoint1, 1, 3);
            this.m_tableLayoutPanel.Controls.Add(this.m_cbPoint2, 1, 6);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbUnit, 0, 1);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbUnit, 1, 1);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbRefValue, 0, 2);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbRefValue, 1, 2);
            this.m_tableLayoutPanel.Location = new System.Drawing.Point(12, 12);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            this.m_tableLayoutPanel.RowCount = 10;
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableLayoutPanel.Size = new System.Drawing.Size(330, 258);
            this.m_tableLayoutPanel.TabIndex = 14;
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
            this.m_lbPoint1.Location = new System.Drawing.Point(3, 72);
            this.m_lbPoint1.Name = "m_lbPoint1";
            this.m_lbPoint1.Size = new System.Drawing.Size(68, 13);
            this.m_lbPoint1.TabIndex = 3;
            this.m_lbPoint1.Text = "%POINT_1%";
            // 
            // m_lbPositionP1X
            // 
            this.m_lbPositionP1X.AutoSize = true;
            this.m_lbPositionP1X.Location = new System.Drawing.Point(3, 99);
            this.m_lbPositionP1X.Name = "m_lbPositionP1X";
            this.m_lbPositionP1X.Size = new System.Drawing.Size(106, 13);
            this.m_lbPositionP1X.TabIndex = 4;
            this.m_lbPositionP1X.Text = "%POSITION_P1_X%";
            // 
            // m_lbPositionP1Y
            // 
            this.m_lbPositionP1Y.AutoSize = true;
            this.m_lbPositionP1Y.Location = new System.Drawing.Point(3, 125);
            this.m_lbPositionP1Y.Name = "m_lbPositionP1Y";
            this.m_lbPositionP1Y.Size = new System.Drawing.Size(106, 13);
            this.m_lbPositionP1Y.TabIndex = 5;
            this.m_lbPositionP1Y.Text = "%POSITION_P1_Y%";
            // 
            // m_lbPoint2
            // 
            this.m_lbPoint2.AutoSize = true;
            this.m_lbPoint2.Location = new System.Drawing.Point(3, 151);
            this.m_lbPoint2.Name = "m_lbPoint2";
            this.m_lbPoint2.Size = new System.Drawing.Size(68, 13);
            this.m_lbPoint2.TabIndex = 6;
            this.m_lbPoint2.Text = "%POINT_2%";
            // 
            // m_lbPositionP2X
            // 
            this.m_lbPositionP2X.AutoSize = true;
            this.m_lbPositionP2X.Location = new System.Drawing.Point(3, 178);
            this.m_lbPositionP2X.Name = "m_lbPositionP2X";
            this.m_lbPositionP2X.Size = new System.Drawing.Size(98, 13);
            this.m_lbPositionP2X.TabIndex = 7;
            this.m_lbPositionP2X.Text = "%POSITION_P2_X";
            // 
            // m_lbPositionP2Y
            // 
            this.m_lbPositionP2Y.AutoSize = true;
            this.m_lbPositionP2Y.Location = new System.Drawing.Point(3, 204);
            this.m_lbPositionP2Y.Name = "m_lbPositionP2Y";
            this.m_lbPositionP2Y.Size = new System.Drawing.Size(106, 13);
            this.m_lbPositionP2Y.TabIndex = 8;
            this.m_lbPositionP2Y.Text = "%POSITION_P2_Y%";
            // 
            // m_lbColor
            // 
            this.m_lbColor.AutoSize = true;
            this.m_lbColor.Location = new System.Drawing.Point(3, 230);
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
            this.m_tbPositionX_P1.Location = new System.Drawing.Point(115, 102);
            this.m_tbPositionX_P1.Name = "m_tbPositionX_P1";
            this.m_tbPositionX_P1.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionX_P1.TabIndex = 13;
            this.m_tbPositionX_P1.TextChanged += new System.EventHandler(this.m_tbPositionX_P1_TextChanged);
            this.m_tbPositionX_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionX_P1_KeyPress);
            // 
            // m_tbPositionY_P1
            // 
            this.m_tbPositionY_P1.Location = new System.Drawing.Point(115, 128);
            this.m_tbPositionY_P1.Name = "m_tbPositionY_P1";
            this.m_tbPositionY_P1.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionY_P1.TabIndex = 14;
            this.m_tbPositionY_P1.TextChanged += new System.EventHandler(this.m_tbPositionY_P1_TextChanged);
            this.m_tbPositionY_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionY_P1_KeyPress);
            // 
            // m_tbPositionX_P2
            // 
            this.m_tbPositionX_P2.Location = new System.Drawing.Point(115, 181);
            this.m_tbPositionX_P2.Name = "m_tbPositionX_P2";
            this.m_tbPositionX_P2.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionX_P2.TabIndex = 15;
            this.m_tbPositionX_P2.TextChanged += new System.EventHandler(this.m_tbPositionX_P2_TextChanged);
            this.m_tbPositionX_P2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionX_P2_KeyPress);
            // 
            // m_tbPositionY_P2
            // 
            this.m_tbPositionY_P2.Location = new System.Drawing.Point(115, 207);
            this.m_tbPositionY_P2.Name = "m_tbPositionY_P2";
            this.m_tbPositionY_P2.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionY_P2.TabIndex = 16;
            this.m_tbPositionY_P2.TextChanged += new System.EventHandler(this.m_tbPositionY_P2_TextChanged);
            this.m_tbPositionY_P2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionY_P2_KeyPress);
            // 
            // m_colorPicker
            // 
            this.m_colorPicker.EditValue = System.Drawing.Color.Empty;
            this.m_colorPicker.Location = new System.Drawing.Point(115, 233);
            this.m_colorPicker.Name = "m_colorPicker";
            this.m_colorPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_colorPicker.Size = new System.Drawing.Size(144, 20);
            this.m_colorPicker.TabIndex = 17;
            this.m_colorPicker.ColorChanged += new System.EventHandler(this.m_colorPicker_ColorChanged);
            // 
            // m_cbPoint1
            // 
            this.m_cbPoint1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cbPoint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbPoint1.FormattingEnabled = true;
            this.m_cbPoint1.Location = new System.Drawing.Point(115, 75);
            this.m_cbPoint1.Name = "m_cbPoint1";
            this.m_cbPoint1.Size = new System.Drawing.Size(212, 21);
            this.m_cbPoint1.TabIndex = 18;
            this.m_cbPoint1.SelectedIndexChanged += new System.EventHandler(this.m_cbPoint1_SelectedIndexChanged);
            // 
            // m_cbPoint2
            // 
            this.m_cbPoint2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cbPoint2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbPoint2.FormattingEnabled = true;
            this.m_cbPoint2.Location = new System.Drawing.Point(115, 154);
            this.m_cbPoint2.Name = "m_cbPoint2";
            this.m_cbPoint2.Size = new System.Drawing.Size(212, 21);
            this.m_cbPoint2.TabIndex = 19;
            this.m_cbPoint2.SelectedIndexChanged += new System.EventHandler(this.m_cbPoint2_SelectedIndexChanged);
            // 
            // m_lbUnit
            // 
            this.m_lbUnit.AutoSize = true;
            this.m_lbUnit.Location = new System.Drawing.Point(3, 26);
            this.m_lbUnit.Name = "m_lbUnit";
            this.m_lbUnit.Size = new System.Drawing.Size(49, 13);
            this.m_lbUnit.TabIndex = 20;
            this.m_lbUnit.Text = "%UNIT%";
            // 
            // m_tbUnit
            // 
            this.m_tbUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbUnit.Location = new System.Drawing.Point(115, 29);
            this.m_tbUnit.Name = "m_tbUnit";
            this.m_tbUnit.Size = new System.Drawing.Size(212, 20);
            this.m_tbUnit.TabIndex = 21;
            this.m_tbUnit.TextChanged += new System.EventHandler(this.m_tbUnit_TextChanged);
            // 
            // m_lbRefValue
            // 
            this.m_lbRefValue.AutoSize = true;
            this.m_lbRefValue.Location = new System.Drawing.Point(3, 52);
            this.m_lbRefValue.Name = "m_lbRefValue";
            this.m_lbRefValue.Size = new System.Drawing.Size(85, 13);
            this.m_lbRefValue.TabIndex = 22;
            this.m_lbRefValue.Text = "%REF_VALUE%";
            // 
            // m_tbRefValue
            // 
            this.m_tbRefValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbRefValue.Location = new System.Drawing.Point(115, 55);
            this.m_tbRefValue.Name = "m_tbRefValue";
            this.m_tbRefValue.Size = new System.Drawing.Size(212, 20);
            this.m_tbRefValue.TabIndex = 23;
            this.m_tbRefValue.TextChanged += new System.EventHandler(this.m_tbRefValue_TextChanged);
            this.m_tbRefValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbRefValue_KeyPress);
            // 
            // ui_measurement_reference
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 311);
            this.Controls.Add(this.m_tableLayoutPanel);
            this.Controls.Add(this.m_btnApply);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "ui_measurement_reference";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "%MEASUREMENT_REFERENCE%";
            this.TopMost = true;
            this.m_tableLayoutPanel.ResumeLayout(false);
            this.m_tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPicker.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Writes the controls into the reference, then notifies ApplyEvent subscribers with the
        /// dialog as sender; the dialog stays open.
        /// </summary>
        private void m_btnApply_Click(object sender, System.EventArgs e)
        {
            UpdateMeasurementObject();
            if (ApplyEvent != null)
                ApplyEvent(this);
        }

        /// <summary>
        /// Writes the controls into the reference before closing, so a caller that sees
        /// DialogResult.OK finds the object already updated.
        /// </summary>
        private void m_btnOk_Click(object sender, System.EventArgs e)
        {
            UpdateMeasurementObject();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closes without writing anything. Changes from an earlier Apply remain on the reference.
        /// </summary>
        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// This handler and the ones below it all recompute one shared enabled state for Ok and
        /// Apply. Color and combo changes also rerun the check, although EnableButtons does not
        /// look at those controls.
        /// </summary>
        private void m_tbName_TextChanged(object sender, System.EventArgs e)
        {
            Boolean buttons_state = EnableButtons();
            m_btnOk.Enabled = buttons_state;
            m_btnApply.Enabled = buttons_state;
        }

		private void m_tbUnit_TextChanged(object sender, System.EventArgs e)
        {
            Boolean buttons_state = EnableButtons();
            m_btnOk.Enabled = buttons_state;
            m_btnApply.Enabled = buttons_state;
        }
		
		private void m_tbRefValue_TextChanged(object sender, System.EventArgs e)
        {
            Boolean buttons_state = EnableButtons();
            m_btnOk.Enabled = buttons_state;
            m_btnApply.Enabled = buttons_state;
        }

        private void m_tbPositionX_P1_TextChanged(object sender, System.EventArgs e)
        {
            Boolean buttons_state = EnableButtons();
            m_btnOk.Enabled = buttons_state;
            m_btnApply.Enabled = buttons_state;
        }

        private void m_tbPositionY_P1_TextChanged(object sender, System.EventArgs e)
        {
            Boolean buttons_state = EnableButtons();
            m_btnOk.Enabled = buttons_state;
            m_btnApply.Enabled = buttons_state;
        }

        private void m_tbPositionX_P2_TextChanged(object sender, System.EventArgs e)
        {
            Boolean buttons_state = EnableButtons();
            m_btnOk.Enabled = buttons_state;
            m_btnApply.Enabled = buttons_state;
        }

        private void m_tbPositionY_P2_TextChanged(object sender, System.EventArgs e)
        {
            Boolean buttons_state = EnableButtons();
            m_btnOk.Enabled = buttons_state;
            m_btnApply.Enabled = buttons_state;
        }

        private void m_colorPicker_ColorChanged(object sender, System.EventArgs e)
        {
            Boolean buttons_state = EnableButtons();
            m_btnOk.Enabled = buttons_state;
            m_btnApply.Enabled = buttons_state;
        }

        private void m_cbPoint1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Boolean buttons_state = EnableButtons();
            m_btnOk.Enabled = buttons_state;
            m_btnApply.Enabled = buttons_state;
        }

        private void m_cbPoint2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Boolean buttons_state = EnableButtons();
            m_btnOk.Enabled = buttons_state;
            m_btnApply.Enabled = buttons_state;
        }

        /// <summary>
        /// Accepts only digits and control characters such as Backspace. Minus signs and separators
        /// are rejected, so only non-negative whole numbers can be typed. Text inserted by pasting
        /// is not filtered here.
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

        /// <summary>
        /// Same digit-only filter for the P1 Y coordinate.
        /// </summary>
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

        /// <summary>
        /// Same digit-only filter for the P2 X coordinate.
        /// </summary>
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

        /// <summary>
        /// Same digit-only filter for the P2 Y coordinate.
        /// </summary>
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
		
		/// <summary>
		/// Allows digits, control characters and at most one decimal separator, which may be either
		/// a comma or a dot.
		/// </summary>
		private void m_tbRefValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            else if (e.KeyChar == ',') 
            {
                // The check looks at the whole text, not at the selection. With "12,5" in the box,
                // a typed "." is rejected even if the comma is selected and would be replaced.
                if (!m_tbRefValue.Text.Contains(",") && !m_tbRefValue.Text.Contains("."))
                {
                    e.Handled = false;    
                }
                else
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == '.')
            {
                if (!m_tbRefValue.Text.Contains(",") && !m_tbRefValue.Text.Contains("."))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }            
        }

        /// <summary>
        /// When disposing, the component container is released first, and the base Form is disposed
        /// in finally so that it still runs if the container throws. A finalizer call (disposing
        /// false) goes straight to the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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
    }
}
