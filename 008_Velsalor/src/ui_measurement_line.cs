/*
 * Edits a measurement line's name, its two end points and its color in a top-most tool window. The
 * constructor stores the line and the measurement list, fills both point combo boxes from the
 * Point objects that come before the line in that list, and then copies the line's current values
 * into the controls. Each end point is either a reference to one of those points, with its
 * coordinate boxes locked, or the "None" entry, with editable coordinates. Apply and OK write the
 * controls back through UpdateMeasurementObject. Apply then raises ApplyEvent and keeps the window
 * open, while OK closes it with DialogResult.OK.
 */
using Velsalor.Application;
using Velsalor.Measurement;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Velsalor.DotNet.WinForm;
using Velsalor.Resource;

namespace Velsalor
{
    public partial class ui_measurement_line : Form
    {
        /// <summary>
        /// Line being edited; all writes go straight into this object. It may be null, in which
        /// case the controls show defaults and UpdateMeasurementObject changes nothing but m_color.
        /// </summary>
        Velsalor.Measurement.Line                           m_measurement_line = null;

        /// <summary>
        /// Ordered measurement list; only the Point entries that come before m_measurement_line are
        /// offered as end points. It must not be null, since both fill methods read its Count.
        /// </summary>
        List<Velsalor.Measurement.Measurement>             m_measurements = null;

        Velsalor.Application.Logging                       m_logger = null;

        /// <summary>
        /// Working color shared by the picker and the line; it is default(Color), that is
        /// Color.Empty, until ActualizeData or UpdateMeasurementObject assigns it.
        /// </summary>
        Color                                            m_color;

        /// <summary>
        /// Raised by the Apply button after the line has been updated, with this dialog as sender;
        /// the window stays open.
        /// </summary>
        public delegate void ApplyEventHandler(object sender);
        public event ui_measurement_line.ApplyEventHandler ApplyEvent;

        /// <summary>
        /// The fields are set before InitializeComponent and InitializeControls because filling the
        /// combo boxes and ActualizeData both read m_measurements and m_measurement_line.
        /// </summary>
        public ui_measurement_line(Velsalor.Measurement.Line measurement, List<Velsalor.Measurement.Measurement> measurements, Velsalor.Application.Logging logger)
        {
            m_measurement_line = measurement;
            m_measurements = measurements;
            m_logger = logger;

            InitializeComponent();
            InitializeControls();
        }

        /// <summary>
        ///  Sets all Control elements
        /// </summary>
        void InitializeControls()
        {
            // Localized texts replace the placeholder texts set in the designer.
            this.Text = Localization.GetString("RSTR_UI_MEASUREMENT_LINE_TITLE", "Measurement Line");
           
            m_lbName.Text = Localization.GetString("RSTR_UI_MEASUREMENT_LINE_NAME", "Name") + ":";
            m_lbPoint1.Text = Localization.GetString("RSTR_UI_MEASUREMENT_LINE_POINT_1", "Point 1") + ":";
            m_lbPositionP1X.Text = Localization.GetString("RSTR_UI_MEASUREMENT_LINE_POSITION_X_POINT_1", "P1 Position X") + ":";
            m_lbPositionP1Y.Text = Localization.GetString("RSTR_UI_MEASUREMENT_LINE_POSITION_Y_POINT_1", "P1 Position Y") + ":";
            m_lbPoint2.Text = Localization.GetString("RSTR_UI_MEASUREMENT_LINE_POINT_2", "Point 2") + ":";
            m_lbPositionP2X.Text = Localization.GetString("RSTR_UI_MEASUREMENT_LINE_POSITION_X_POINT_2", "P2 Position X") + ":";
            m_lbPositionP2Y.Text = Localization.GetString("RSTR_UI_MEASUREMENT_LINE_POSITION_Y_POINT_2", "P2 Position Y") + ":";
            m_lbColor.Text = Localization.GetString("RSTR_UI_MEASUREMENT_LINE_COLOR", "Color") + ":";
           
            m_btnOk.Text = Localization.GetString("RSTR_OK", "Ok");
            m_btnApply.Text = Localization.GetString("RSTR_APPLY", "Apply");
            m_btnCancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");

            // m_color is still default(Color) here; ActualizeData below overwrites the picker with
            // the line's color, or with black when there is no line.
            m_colorPicker.Color = m_color;
            // OK starts disabled in the designer; after it is enabled here, filling the controls
            // fires the TextChanged and SelectedIndexChanged handlers, which recompute it from
            // EnableButtons.
            m_btnOk.Enabled = true;

            // Both combos must be filled before ActualizeData, which selects entries by comparing
            // references among their items.
            FillComboBoxP1();
            FillComboBoxP2();
            ActualizeData();
        }

        /// <summary>
        ///  Actualize data from pointer to data
        /// </summary>
        private void ActualizeData()
        {
            // For a referenced end point, the matching combo entry is selected and the coordinates
            // are shown read-only; otherwise the "None" entry is selected and the line's own
            // coordinates stay editable.
            if (null != m_measurement_line)
            {
                m_tbName.Text = m_measurement_line.Name;

                if (m_measurement_line.IsP1Reference())
                {
                    // Entries are compared by reference; if the referenced point is not among the
                    // offered points, no entry matches and the combo stays unselected.
                    for (int i = 0; i < m_cbPoint1.Items.Count; i++)
                    {
                        ComboBoxPtrItem item = (ComboBoxPtrItem)m_cbPoint1.Items[i];
                        if (item.Pointer() == m_measurement_line.P1)
                        {
                            // Setting SelectedItem fires m_cbPoint1_SelectedIndexChanged, which
                            // also sets the coordinate boxes' Enabled state and the buttons; the
                            // explicit Enabled lines below set the same state again.
                            m_cbPoint1.SelectedItem = item;
                            break;
                        }
                    }

                    m_tbPositionX_P1.Text = m_measurement_line.P1.X.ToString();
                    m_tbPositionY_P1.Text = m_measurement_line.P1.Y.ToString();

                    m_tbPositionX_P1.Enabled = false;
                    m_tbPositionY_P1.Enabled = false;
                }
                else
                {
                    for (int i = 0; i < m_cbPoint1.Items.Count; i++)
                    {
                        ComboBoxPtrItem item = (ComboBoxPtrItem)m_cbPoint1.Items[i];
                        if (item.Pointer() == null)
                        {
                            m_cbPoint1.SelectedItem = item;
                            break;
                        }
                    }

                    m_tbPositionX_P1.Text = m_measurement_line.P1.X.ToString();
                    m_tbPositionY_P1.Text = m_measurement_line.P1.Y.ToString();

                    m_tbPositionX_P1.Enabled = true;
                    m_tbPositionY_P1.Enabled = true;
                }

                if (m_measurement_line.IsP2Reference())
                {
                    for (int i = 0; i < m_cbPoint1.Items.Count; i++)
                    {
                        ComboBoxPtrItem item = (ComboBoxPtrItem)m_cbPoint2.Items[i];
                        if (item.Pointer() == m_measurement_line.P2)
                        {
                            m_cbPoint2.SelectedItem = item;
                            break;
                        }
                    }

                    m_tbPositionX_P2.Text = m_measurement_line.P2.X.ToString();
                    m_tbPositionY_P2.Text = m_measurement_line.P2.Y.ToString();

                    m_tbPositionX_P2.Enabled = false;
                    m_tbPositionY_P2.Enabled = false;
                }
                else
                {
                    for (int i = 0; i < m_cbPoint2.Items.Count; i++)
                    {
                        ComboBoxPtrItem item = (ComboBoxPtrItem)m_cbPoint2.Items[i];
                        if (item.Pointer() == null)
                        {
                            m_cbPoint2.SelectedItem = item;
                            break;
                        }
                    }

                    m_tbPositionX_P2.Text = m_measurement_line.P2.X.ToString();
                    m_tbPositionY_P2.Text = m_measurement_line.P2.Y.ToString();

                    m_tbPositionX_P2.Enabled = true;
                    m_tbPositionY_P2.Enabled = true;
                }

                // The line's color goes into both m_color and the picker, so a later
                // UpdateMeasurementObject writes it back unchanged unless the user picks another.
                Color color = m_measurement_line.Color;
                m_color = color;
                m_colorPicker.Color = m_color;

            }
            else
            {
                // no measurement line is available, set default values
                m_tbName.Text = "";
                // An index of -1 leaves the combo without any selection; the "None" entry is not
                // chosen.
                m_cbPoint1.SelectedIndex = -1;
                m_tbPositionX_P1.Text = "0";
                m_tbPositionY_P1.Text = "0";
                m_cbPoint2.SelectedIndex = -1;
                m_tbPositionX_P2.Text = "0";
                m_tbPositionY_P2.Text = "0";

                Color color = Color.Black;
                m_color = color;
                m_colorPicker.Color = m_color;
            }
        }

        /// <summary>
        ///  Fill comboboxif for measurement one point (P1)
        /// </summary>
        private void FillComboBoxP1()
        {
            // "None" is inserted at index 0 first, but each point is then inserted at idx counting
            // from 0, so points keep their list order ahead of it and "None" ends up last.
            // Example: list [point A, line B, point C, edited line, point D] gives A, C, None; D
            // is skipped.
            ComboBoxPtrItem noneItem = null;
            noneItem = new ComboBoxPtrItem("None", null);
            m_cbPoint1.Items.Insert(0, noneItem);

            int idx = 0;
            int i = 0;
            if (0 < m_measurements.Count)
            {
                // The scan stops at the edited line, or at the end of the list when the line is
                // not in it, so only earlier points become candidates.
                while (m_measurements[i] != m_measurement_line)
                {
                    // 'as' yields null for any measurement that is not a Point, which is then
                    // skipped.
                    Velsalor.Measurement.Point point = m_measurements[i] as Velsalor.Measurement.Point;
                    if (null != point)
                    {
                        m_cbPoint1.Items.Insert(idx, new ComboBoxPtrItem(point.Name, point));
                        idx++;
                    }

                    i++;
                    if (i >= m_measurements.Count)
                        break;
                }
            }
        }

        /// <summary>
        ///  Fill comboboxif for measurement one point (P2)
        /// </summary>
        private void FillComboBoxP2()
        {
            // Same steps as FillComboBoxP1, so both combos hold the same entries in the same
            // order.
            ComboBoxPtrItem noneItem = null;
            noneItem = new ComboBoxPtrItem("None", null);
            m_cbPoint2.Items.Insert(0, noneItem);

            int idx = 0;
            int i = 0;
            if (0 < m_measurements.Count)
            {
                while (m_measurements[i] != m_measurement_line)
                {
                    Velsalor.Measurement.Point point = m_measurements[i] as Velsalor.Measurement.Point;
                    if (null != point)
                    {
                        m_cbPoint2.Items.Insert(idx, new ComboBoxPtrItem(point.Name, point));
                        idx++;
                    }

                    i++;
                    if (i >= m_measurements.Count)
                        break;
                }
            }
        }

        /// <summary>
        /// Update the measurement line
        /// </summary>
        private void UpdateMeasurementObject()
        {
            // color
            Color color = m_colorPicker.Color;
            // The picker color is kept in m_color even without a line, and it is written to the
            // line last, after both end points.
            m_color = color;

            // Without a line, nothing beyond m_color changes.
            if (null != m_measurement_line)
            {
                m_measurement_line.Name = m_tbName.Text;

                // A negative index, meaning no selection, leaves P1 untouched.
                if (m_cbPoint1.SelectedIndex >= 0)
                {
                    ComboBoxPtrItem selectedItemP1 = (ComboBoxPtrItem)m_cbPoint1.Items[m_cbPoint1.SelectedIndex];
                    // When a point is chosen, a point that the line referenced before gets
                    // TopLevel = true back, and only then is the new one marked TopLevel = false
                    // and stored. Choosing the same point again sets true then false, so it ends
                    // up false.
                    if (null != selectedItemP1.Pointer())
                    {
                        // m_measurement_line p1 not a pointer
                        if (m_measurement_line.IsP1Reference())
                        {
                            // liberate old l¨pointer
                            m_measurement_line.P1.TopLevel = true;
                        }

                        // change to new pointer
                        Velsalor.Measurement.Point point = (Velsalor.Measurement.Point)selectedItemP1.Pointer();
                        point.TopLevel = false;
                        m_measurement_line.P1 = point;
                    }
                    else
                    {
                        // m_measurement_line p1 is a pointer
                        if (m_measurement_line.IsP1Reference())
                        {
                            // liberate old l¨pointer
                            m_measurement_line.P1.TopLevel = true;
                        }

                        // set Pointer to null
                        m_measurement_line.P1 = null;

                        // P1 is read back after being set to null, and the coordinate boxes are
                        // applied only if P1 is non-null after that assignment.
                        Velsalor.Measurement.Point point = (Velsalor.Measurement.Point)m_measurement_line.P1;
                        if (null != point)
                        {
                            // Text that does not parse or lies outside the int range leaves the
                            // coordinate as it was. The KeyPress filter blocks only typed
                            // characters, not pasted text.
                            Int32 value;
                            if (Int32.TryParse(m_tbPositionX_P1.Text, out value)) point.X = value;
                            if (Int32.TryParse(m_tbPositionY_P1.Text, out value)) point.Y = value;
                        }
                    }
                }

                // P2 follows the same steps as P1, using its own combo and text boxes.
                if (m_cbPoint2.SelectedIndex >= 0)
                {
                    ComboBoxPtrItem selectedItemP2 = (ComboBoxPtrItem)m_cbPoint2.Items[m_cbPoint2.SelectedIndex];
                    if (null != selectedItemP2.Pointer())
                    {
                        // m_measurement_line p2 not a pointer
                        if (m_measurement_line.IsP2Reference())
                        {
                            // liberate old l¨pointer
                            m_measurement_line.P2.TopLevel = true;
                        }

                        // change to new pointer
                        Velsalor.Measurement.Point point = (Velsalor.Measurement.Point)selectedItemP2.Pointer();
                        point.TopLevel = false;
                        m_measurement_line.P2 = point;
                    }
                    else
                    {
                        // m_measurement_line p2 is a pointer
                        if (m_measurement_line.IsP2Reference())
                        {
                            // liberate old l¨pointer
                            m_measurement_line.P2.TopLevel = true;
                        }

                        // set Pointer to null
                        m_measurement_line.P2 = null;

                        Velsalor.Measurement.Point point = (Velsalor.Measurement.Point)m_measurement_line.P2;
                        if (null != point)
                        {
                            Int32 value;
                            if (Int32.TryParse(m_tbPositionX_P2.Text, out value)) point.X = value;
                            if (Int32.TryParse(m_tbPositionY_P2.Text, out value)) point.Y = value;
                        }
                    }
                }

                // The color is assigned after both end points have been updated.
                m_measurement_line.Color = m_color;
            }
        }

        /// <summary>
        /// The button also carries DialogResult.Cancel and is the form's CancelButton, so Escape
        /// ends here too; the line is not touched.
        /// </summary>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Writes the controls into the line and notifies subscribers without closing. The handler
        /// is copied to a local first, so an unsubscribe between the null check and the call cannot
        /// leave a null delegate to invoke.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            UpdateMeasurementObject();
            ApplyEventHandler handler = ApplyEvent;
            if (handler != null)
                handler(this);
        }

        /// <summary>
        /// OK is the form's AcceptButton, so Enter does the same while the button is enabled:
        /// update the line, then close with DialogResult.OK.
        /// </summary>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            UpdateMeasurementObject();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// True only when the name and all four coordinate boxes hold text, including boxes that
        /// are disabled because a reference point is selected. It is called by the point combo
        /// handlers and the coordinate TextChanged handlers, which set OK and Apply together.
        /// </summary>
        private bool EnableButtons()
        {
            bool result = false;

            if (m_tbName.Text.Length > 0 &&
                m_tbPositionX_P1.Text.Length > 0 && m_tbPositionY_P1.Text.Length > 0 &&
                m_tbPositionX_P2.Text.Length > 0 && m_tbPositionY_P2.Text.Length > 0)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Selecting "None" unlocks P1's coordinate boxes for manual entry. A real point locks
        /// them, since the point's own coordinates are used, and having no selection locks them
        /// too.
        /// </summary>
        private void m_cbPoint1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cbPoint1.SelectedIndex >= 0)
            {
                if (((ComboBoxPtrItem)m_cbPoint1.Items[m_cbPoint1.SelectedIndex]).Pointer() == null)
                {
                    m_tbPositionX_P1.Enabled = true;
                    m_tbPositionY_P1.Enabled = true;
                }
                else
                {
                    m_tbPositionX_P1.Enabled = false;
                    m_tbPositionY_P1.Enabled = false;
                }
            }
            else
            {
                m_tbPositionX_P1.Enabled = false;
                m_tbPositionY_P1.Enabled = false;
            }

            m_btnApply.Enabled = EnableButtons();
            m_btnOk.Enabled = EnableButtons();
        }

        /// <summary>
        /// Mirrors m_cbPoint1_SelectedIndexChanged for P2's combo and coordinate boxes.
        /// </summary>
        private void m_cbPoint2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cbPoint2.SelectedIndex >= 0)
            {
                if (((ComboBoxPtrItem)m_cbPoint2.Items[m_cbPoint2.SelectedIndex]).Pointer() == null)
                {
                    m_tbPositionX_P2.Enabled = true;
                    m_tbPositionY_P2.Enabled = true;
                }
                else
                {
                    m_tbPositionX_P2.Enabled = false;
                    m_tbPositionY_P2.Enabled = false;
                }
            }
            else
            {
                m_tbPositionX_P2.Enabled = false;
                m_tbPositionY_P2.Enabled = false;
            }

            m_btnApply.Enabled = EnableButtons();
            m_btnOk.Enabled = EnableButtons();
        }

        /// <summary>
        /// Digits and control characters such as Backspace pass. Any other typed key, including a
        /// minus sign or a decimal separator, is swallowed, so only non-negative whole numbers can
        /// be typed.
        /// </summary>
        private void m_tbPositionX_P1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
                e.Handled = false;
        }

        /// <summary>
        /// Same key filter as m_tbPositionX_P1_KeyPress.
        /// </summary>
        private void m_tbPositionY_P1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
                e.Handled = false;
        }

        /// <summary>
        /// Same key filter as m_tbPositionX_P1_KeyPress.
        /// </summary>
        private void m_tbPositionX_P2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
                e.Handled = false;
        }

        /// <summary>
        /// Same key filter as m_tbPositionX_P1_KeyPress.
        /// </summary>
        private void m_tbPositionY_P2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
                e.Handled = false;
        }

        /// <summary>
        /// Any coordinate edit re-evaluates whether OK and Apply may be used; emptying a box
        /// disables both.
        /// </summary>
        private void m_tbPositionX_P1_TextChanged(object sender, EventArgs e)
        {
            bool enable = EnableButtons();
            m_btnOk.Enabled = enable;
            m_btnApply.Enabled = enable;
        }

        /// <summary>
        /// Same re-evaluation as for P1's X box.
        /// </summary>
        private void m_tbPositionY_P1_TextChanged(object sender, EventArgs e)
        {
            bool enable = EnableButtons();
            m_btnOk.Enabled = enable;
            m_btnApply.Enabled = enable;
        }

        /// <summary>
        /// Same re-evaluation as for P1's X box.
        /// </summary>
        private void m_tbPositionX_P2_TextChanged(object sender, EventArgs e)
        {
            bool enable = EnableButtons();
            m_btnOk.Enabled = enable;
            m_btnApply.Enabled = enable;
        }

        /// <summary>
        /// Same re-evaluation as for P1's X box.
        /// </summary>
        private void m_tbPositionY_P2_TextChanged(object sender, EventArgs e)
        {
            bool enable = EnableButtons();
            m_btnOk.Enabled = enable;
            m_btnApply.Enabled = enable;
        }
    }
}
