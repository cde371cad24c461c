#region Using Directives

using System;
using System.Windows.Forms;

#endregion

namespace Velsalor {

/// <summary>
/// Counts cycles between polls and converts them into a per-second rate.
/// </summary>
public class Fps : IDisposable {

    private int    m_counter;
    private int    m_start;
    private int    m_now;
    private double m_currentFps;
    private bool   m_time_out;

    //----------------------------------------------------------------------
    // Description:
    //    Constructor of this class.
    // Arguments: -
    // Return Value: -
    //----------------------------------------------------------------------
    public Fps () {

        m_counter           = 0;
        m_start             = 0;
        m_now               = 0;
        m_currentFps        = 0.0;
    } // constructor

    public void TimeOut ( bool value ) {

        m_time_out = value;

    } // TimeOut

    //----------------------------------------------------------------------
    // Description:
    //    Counts one cycle and starts the timing on the first call.
    // Arguments: -
    // Return Value: always false
    //----------------------------------------------------------------------
    public bool Trigger () {

        m_counter++;

        // A start time of 0 means timing has not begun. Only the first Trigger sets it, and
        // CurrentFps moves it after that.
        if (m_start == 0)
            m_start = System.Environment.TickCount;

        return false;

    } // Trigger

    //----------------------------------------------------------------------
    // Description:
    //    Return current cycle speed
    // Arguments: -
    // Return Value: -
    //----------------------------------------------------------------------
    public double CurrentFps () {
        // While the time-out flag is set, the rate is reported as -1.
        if (!m_time_out) {

            // TickCount wraps around, but int subtraction still gives the right elapsed
            // milliseconds across the wrap.
            int now = System.Environment.TickCount;
            m_now = now;

            int count = m_counter;

            // A new rate is computed after more than 10 cycles or more than one second. Otherwise
            // the previous value is returned. Example: 30 cycles in 1200 ms gives 30 / 1200 * 1000
            // = 25 fps.
            if (count > 10 || (now - m_start) > 1000) {

                m_currentFps = (double)count / (double)(now - m_start) * 1000;
                // Counter and start are reset so that each reading covers only the interval since
                // the last one.
                m_counter   = 0;
                m_start     = now;
            }
        }
        else {

            m_currentFps = -1.0;
        }
        return m_currentFps;
    } // CurrentFps

#region IDisposable implementation

    protected virtual void Dispose (bool is_disposing) {

    } // Dispose

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    } // Dispose

#endregion IDisposable implementation

} // class Fps

} // namespace Velsalor
