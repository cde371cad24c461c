/*
 * A composite control that keeps a slider and a spin editor on one shared integer, bounded by a
 * minimum and maximum, with a button that restores a default. A change made in either editor is
 * copied into the other and raises ValueChanged. Setting Value in code goes through SetValue,
 * which clears the notification flag while it updates both editors. The range setters push each
 * bound into both editors before storing it.
 */
using System;
using System.Windows.Forms;

namespace Velsalor.Controls
{
    #region Delegates
    /// <summary>
    /// Subscribers receive the control itself, so they read the new number from its Value property.
    /// </summary>
    public delegate void ValueChangedEventHandler(TrackBar trackbar);
    #endregion

    public partial class TrackBar : UserControl
    {
        // Values
        private int m_minimum;
        private int m_maximum = 100;
        private int m_value;
        private int m_default;

        /// <summary>
        /// Cleared only inside SetValue; both editor handlers check it before raising ValueChanged.
        /// </summary>
        private bool m_sendValueChanged = true;

        public TrackBar()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        public int Value
        {
            get { return m_value; }
            set { 
                // Out-of-range input is clamped rather than rejected, e.g. with range 0 to 100,
                // setting 150 stores 100.
                if (value < m_minimum) SetValue(m_minimum);
                else if (value > m_maximum) SetValue(m_maximum);
                else SetValue(value); 
            }
        }

        public int Maximum
        {
            get { return m_maximum; }
            set
            {
                // A value at or below Minimum collapses Maximum onto Minimum, e.g. Minimum 10 and
                // a requested 5 gives 10.
                if (value <= m_minimum) SetMaximum(m_minimum);
                else SetMaximum(value); 
            }
        }

        public int Minimum
        {
            get { return m_minimum; }
            set 
            { 
                // A value at or above Maximum becomes Maximum minus one, e.g. Maximum 100 and a
                // requested 120 gives 99.
                if (value >= m_maximum) SetMinimum(m_maximum-1);
                else SetMinimum(value); 
            }
        }

        public int Step
        {
            get { return m_trackBarValue.Properties.SmallChange; }
            set { m_trackBarValue.Properties.SmallChange = value; }
        }

        public int Default
        {
            get { return m_default; }
            set
            {
                // Clamped only at the moment of setting; a later change to Minimum or Maximum does
                // not re-clamp it.
                if (value < m_minimum) m_default = m_minimum;
                else if (value > m_maximum) m_default = m_maximum;
                else m_default = value;
            }
        }

        private void SetValue(int value)
        {
            m_value = value;
            // The flag stops the slider's and spin editor's handlers from raising ValueChanged while
            // their values are set here.
            m_sendValueChanged = false;
            m_trackBarValue.Value = m_value;
            m_spinValue.Value = value;
            m_sendValueChanged = true;
        }

        private void SetMinimum(int value)
        {
            m_trackBarValue.Properties.Minimum = value;
            m_spinValue.Properties.MinValue = value;
            m_minimum = value;
        }

        private void SetMaximum(int value)
        {
            m_trackBarValue.Properties.Maximum = value;
            m_spinValue.Properties.MaxValue = value;
            m_maximum = value;
        }

        private void m_btnDefault_Click(object sender, EventArgs e)
        {
            SetValue(m_default);
            // Raised here because SetValue keeps the slider's and spin editor's handlers from
            // raising it.
            if (ValueChanged != null) ValueChanged(this);
        }

        private void m_trackBarValue_ValueChanged(object sender, EventArgs e)
        {
            // Each editor handler copies its value into the field and into the other editor,
            // keeping the two in step.
            m_value = m_trackBarValue.Value;
            m_spinValue.Value = m_value;
            if (m_sendValueChanged && ValueChanged != null) ValueChanged(this);
        }

        private void m_spinValue_EditValueChanged(object sender, EventArgs e)
        {
            // The cast drops any fractional part of the spin editor's decimal value.
            m_value = (int)m_spinValue.Value;
            m_trackBarValue.Value = m_value;
            if (m_sendValueChanged && ValueChanged != null) ValueChanged(this);
        }

        #region ValueChanged Event
        public event ValueChangedEventHandler ValueChanged;
        #endregion
    }
}
