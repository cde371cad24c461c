/*
 * Turns a DevExpress integer track bar and spin editor into one slider for double values, with a
 * button that restores a default. The track bar counts steps from 0 up to (maximum - minimum) /
 * step, while the spin editor shows the real value. SetValue writes both controls and clears the
 * flags that would otherwise let each control's change handler echo the value back. Changing
 * Minimum, Maximum or Step reconfigures both controls and re-clamps the current value.
 * ValueChanged fires when the user moves either control or clicks the default button, but not when
 * Value is set from code.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;

namespace Velsalor.Controls
{
    /// <summary>
    /// Raised with the control as sender; handlers read Value to get the new number.
    /// </summary>
    public delegate void TrackBarDoubleValueChangedEventHandler(object sender);

	public partial class TrackBarDouble: UserControl
	{
		#region Privates
        private IContainer components;

        private DevExpress.XtraEditors.TrackBarControl m_trackBarValue;
        private DevExpress.XtraEditors.SpinEdit m_spinValue;
        private DevExpress.XtraEditors.SimpleButton m_btnDefault;

		private double m_minimum;
        private double m_value;
        private double m_default;
		private double m_maximum = 100;
		private double m_step = 1;
		/// <summary>
		/// Number of track bar positions between minimum and maximum, recomputed by ConfigTrackBar.
		/// </summary>
		private int m_increments = 100;
        /// <summary>
        /// Cleared by SetValue so the track bar handler raises no ValueChanged for a change made by
        /// code.
        /// </summary>
        private bool m_sendValueChanged = true;
        /// <summary>
        /// These two flags are cleared while the code itself writes a control, so that control's
        /// change handler leaves m_value alone.
        /// </summary>
        private bool m_enableTrackbarChangedEvent = true;
        private bool m_enableSpinValueChangedEvent = true;
		#endregion
			
        #region Public Methods
		/// <summary>
		/// Constructor
		/// </summary>
        public TrackBarDouble()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.DoubleBuffered = true;
        } // TrackBarDouble

        /// <summary>
        /// get/set property value
        /// </summary>
        public double Value
        {
            get { return m_value; }
            // Out-of-range values are clamped to the nearest bound rather than rejected.
            set
            {
                if (value < m_minimum)
                {
                    SetValue(m_minimum);
                    return;
                }

                if (value > m_maximum)
                {
                    SetValue(m_maximum);
                    return;
                }

                SetValue(value);
            }
        } // Value

        /// <summary>
        /// get/set property Maximum
        /// </summary>
        public double Maximum
        {
            get { return m_maximum; }
            set
            {
                // A maximum at or below the minimum collapses the range to the single value
                // m_minimum.
                if (value <= m_minimum)
                {
                    SetMaximum(m_minimum);
                    return;
                }

                SetMaximum(value);
            }
        } // Maximum

        /// <summary>
        /// get/set property Minimum
        /// </summary>
        public double Minimum
        {
            get { return m_minimum; }
            set
            {
                // Example: with maximum 100, setting Minimum to 150 gives a minimum of 99, leaving
                // one unit of range.
                if (value >= m_maximum)
                {
                    SetMinimum(m_maximum-1);
                    return;
                }

                SetMinimum(value);
            }
        } // Minimum

        /// <summary>
        /// get/set property Step
        /// </summary>
        public double Step
        {
            get { return m_step; }
            set { SetStep(value); }
        } // Step

        /// <summary>
        /// Gets/Sets default value
        /// </summary>
        public double Default
        {
            get { return m_default; }
            set
            {
                if (value < m_minimum)
                {
                    m_default = m_minimum;
                }
                else if (value > m_maximum)
                {
                    m_default = m_maximum;
                }
                else
                {
                    m_default = value;
                }
            }
        } // Default

        /// <summary>
        /// Expects a value already inside the range; the public setters and ConfigTrackBar clamp
        /// before calling.
        /// </summary>
        private void SetValue(double value)
		{
            m_value = value;
            m_sendValueChanged = false;
            m_enableSpinValueChangedEvent = false;
            m_enableTrackbarChangedEvent = false;
            // The position is a truncated step count from minimum: with minimum 0 and step 0.3,
            // the value 1.0 gives position 3 (0.9), while the spin editor shows 1.0.
            m_trackBarValue.Value = (int)((value - m_minimum) / m_step);
            m_spinValue.Value = (decimal)value;
            m_enableSpinValueChangedEvent = true;
            m_enableTrackbarChangedEvent = true;
            m_sendValueChanged = true;
        } // SetValue

        private void SetMinimum(double value)
		{
			m_minimum = value;
			ConfigTrackBar();
		} // SetMinimum 

		private void SetMaximum(double value)
		{
			m_maximum = value;
			ConfigTrackBar();
		} // SetMaximum

		private void SetStep(double value)
		{
			m_step = value;
			ConfigTrackBar();
		} // SetStep

		private void ConfigTrackBar()
		{
			// config track bar
			m_increments = (int)Math.Round( (m_maximum - m_minimum)/m_step );
            // Example: minimum 0, maximum 1 and step 0.05 give 20 positions, and integer division
            // below gives a tick every 2 positions.
            m_trackBarValue.Properties.Minimum = 0;
            m_trackBarValue.Properties.Maximum = m_increments;
            m_trackBarValue.Properties.SmallChange = 1;

			if( m_increments > 10 )
			{
                m_trackBarValue.Properties.TickFrequency = m_increments / 10;
			}
			else
			{
                m_trackBarValue.Properties.TickFrequency = m_increments;
			}

			//config spin edit
            m_spinValue.Properties.MinValue = (decimal)m_minimum;
            m_spinValue.Properties.MaxValue = (decimal)m_maximum;
            m_spinValue.Properties.Increment = (decimal)m_step;

			// refresh related controls
			SetValue(Math.Min(Math.Max(m_value, m_minimum), m_maximum));
		} // ConfigTrackBar
        #endregion
  
		#region Event Handlers

        private void m_trackBarValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_enableTrackbarChangedEvent)
            {
                // Maps a position back to a value: position 4 with step 0.25 and minimum 1 gives
                // 2.0.
                m_value = m_trackBarValue.Value * m_step + m_minimum;
                m_enableSpinValueChangedEvent = false;
                m_spinValue.Value = (decimal)m_value;
                m_enableSpinValueChangedEvent = true;

                // When m_sendValueChanged is false, the change came from SetValue, so no event is
                // raised.
                if (m_sendValueChanged && ValueChanged!=null)
                    ValueChanged(this);
            }
        } // m_trackBarValue_ValueChanged
		
		private void m_spinValue_EditValueChanged(object sender, System.EventArgs e)
		{
            if (m_enableSpinValueChangedEvent)
            {
                // The typed value is clamped here before it reaches SetValue, which does not
                // clamp.
                double iValue = (double)m_spinValue.Value;
                if (iValue < m_minimum)
                {
                    iValue = m_minimum;
                }

                if (iValue > m_maximum)
                {
                    iValue = m_maximum;
                }

                m_enableTrackbarChangedEvent = false;
                SetValue(iValue);
                m_enableTrackbarChangedEvent = true;

                if (ValueChanged != null)
                    ValueChanged(this);
            }
		} // m_spinValue_EditValueChanged

        /// <summary>
        /// m_default was clamped when it was set, against the range as it stood at that moment.
        /// </summary>
        private void m_btnDefault_Click(object sender, EventArgs e)
        {
            SetValue(m_default);
            if (ValueChanged != null)
                ValueChanged(this);
        } // m_btnDefault_Click

        private void m_spinValue_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// On Enter, snaps the typed value to the nearest multiple of step counted from zero, not
        /// from minimum. Example with step 0.25: 0.6 leaves a margin of 0.1 and rounds down to 0.5,
        /// while 0.7 leaves 0.2 and rounds up to 0.75. An exact half rounds down. Writing the spin
        /// value then runs m_spinValue_EditValueChanged, which updates the track bar and raises
        /// ValueChanged.
        /// </summary>
        private void m_spinValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                double iValue = (double)m_spinValue.Value;
                double iModuloStep = iValue / m_step;
                double iMargin = iValue - m_step * Math.Floor(iModuloStep);

                if (iMargin != 0)
                {
                    if ((m_step - iMargin) < (m_step / 2))
                    {
                        iValue = m_step * Math.Ceiling(iModuloStep);
                    }
                    else
                    {
                        iValue = m_step * Math.Floor(iModuloStep);
                    }

                    iValue = Math.Max(iValue, m_minimum);
                    iValue = Math.Min(iValue, m_maximum);
                    m_spinValue.Value = (decimal)iValue;
                }
            }
        }

		#endregion
	} // TrackBarDouble
} //  Namespace Velsalor.Controls
