/*
 * Shows a borderless, semi-transparent, topmost status window with a message line and either a
 * ranged progress bar or an animated marquee bar, optionally with a hint that Escape cancels.
 * Callers change a shared counter through IncrementProgress or SetProgress, and a background
 * worker started by the constructor copies that counter onto the bar every 10 ms by marshalling
 * onto the UI thread. Escape stops that refresh loop and raises CancelByUser. CloseForm stops the
 * loop, waits up to two seconds for the worker to report completion, then closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velsalor.Application;
using Velsalor.Resource;
using DevExpress.XtraEditors;

namespace Velsalor
{
    public partial class ui_status_progress : Form
    {
        /// <summary>
        /// Chooses in the constructor which bar is shown and where the range comes from.
        /// </summary>
        public enum ProgressType
        {
            Increment = 0,
            /// <summary>
            /// Ignores the caller's minimum and maximum and uses 0 to 100 instead.
            /// </summary>
            Percent,
            /// <summary>
            /// Shows the animated bar; the counter is still copied onto the hidden ranged bar.
            /// </summary>
            Marquee,
        };

        public ui_status_progress(ProgressType    type,
                                  UInt32          current_value,
                                  UInt32          min_value,
                                  UInt32          max_value,
                                  bool            handle_cancel,
                                  Application.Logging logger)
        {
            m_progress_value = current_value;
            m_progress_min = min_value;
            m_progress_max = max_value;
            stopThread = false;
            threadStopped = true;
            m_handle_cancel = handle_cancel;
            m_type = type;
            m_logger = logger;

            // Stays false if any step below throws, so the finally block disposes the half-built
            // form before the exception leaves the constructor.
            bool initCompleted = false;
            try
            {
                InitializeComponent();

                // The Increment, Percent and Marquee cases leave exactly one bar visible and
                // enabled; any other value keeps the designer's settings.
                switch (m_type)
                {
                    case ProgressType.Increment:
                        m_progressBar.Visible = true;
                        m_progressBar.Enabled = true;
                        m_progressBarMarquee.Visible = false;
                        m_progressBarMarquee.Enabled = false;
                        break;
                    case ProgressType.Percent:
                        m_progress_min = 0;
                        m_progress_max = 100;
                        m_progressBar.Visible = true;
                        m_progressBar.Enabled = true;
                        m_progressBarMarquee.Visible = false;
                        m_progressBarMarquee.Enabled = false;
                        // Clamps only the initial bar position here, so 250 becomes 100.
                        current_value = Math.Min(current_value, 100);
                        break;
                    case ProgressType.Marquee:
                        m_progressBarMarquee.Visible = true;
                        m_progressBarMarquee.Enabled = true;
                        m_progressBar.Visible = false;
                        m_progressBar.Enabled = false;
                        break;
                    default:
                        break;
                }

                // Initial labels
                m_lbMessage.Text = "";
                m_lbCancelMessage.Text = Localization.GetString("RSTR_STATUS_PROGRESS_CANCEL_MESSAGE", "Press ESC to cancel");

                // Initial progress bar
                m_progressBar.Properties.Minimum = ((int)m_progress_min);
                m_progressBar.Properties.Maximum = ((int)m_progress_max);
                m_progressBar.Position = ((int)current_value);

                // Hide cancel message ?
                if (!m_handle_cancel)
                {
                    // Adapt form height
                    Size _size = this.Size;
                    // Shrinks the window by the label's height (18 px in the designer), so no
                    // empty strip remains below the bar.
                    _size.Height = _size.Height - m_lbCancelMessage.Height;
                    this.Size = _size;

                    // Hide
                    m_lbCancelMessage.Enabled = false;
                    m_lbCancelMessage.Visible = false;
                }

                // Starts the refresh loop, which runs until stopThread is set.
                m_threadActualize.RunWorkerAsync();
                initCompleted = true;
            }
            finally
            {
                if (!initCompleted)
                {
                    base.Dispose(true);
                }
            }
        }


        public void IncrementProgress(Int32 inc)
        {
            // The new value reaches the screen at the next refresh tick, about 10 ms later.
            m_progress_value += ((UInt32)inc);
        }

        public void IncrementProgress()
        {
            m_progress_value += 1;
        }

        public void SetProgress(Int32 value_in_percent)
        {
            // Clamps into 0 to 100: -5 gives 0, 150 gives 100 and 42 stays 42.
            value_in_percent = Math.Max(value_in_percent, 0);
            m_progress_value = ((UInt32)(Math.Min(value_in_percent, ((Int32)100))));
        }

        public void Message(String message)
        {
            m_lbMessage.Text = message;
        }

        public delegate void CancelByUserEventHandler(object sender);

        /// <summary>
        /// Raised on Escape after refresh has stopped; the form does not close itself, so a
        /// subscriber must call CloseForm.
        /// </summary>
        public event CancelByUserEventHandler CancelByUser;

        public void CloseForm()
        {
            // Re-enters on the UI thread so that stopping and Close run on the thread that owns
            // the form.
            if (InvokeRequired)
            {
                this.Invoke(new CloseFormDelegate(CloseForm));
            }
            else
            {
                // Start of the 2000 ms limit; subtracting TickCount values stays correct when the
                // counter wraps.
                int startMs = Environment.TickCount;

                stopThread = true;
                // threadStopped starts true and only the worker sets it false, so nothing is
                // awaited if the worker has not begun.
                if (!threadStopped)
                {
                    while (Environment.TickCount - startMs < 2000)
                    {
                        System.Threading.Thread.Sleep(50);
                        if (threadStopped)
                        {
                            break;
                        }
                    }
                }

                // Closes even if the worker has not reported completion within the limit.
                Close();
            }
        }

        private delegate void ActualizeDelegate();
        private delegate void CloseFormDelegate();

        /// <summary>
        /// Invoke blocks the worker until the UI thread has applied the value, so at most one
        /// update is pending at a time.
        /// </summary>
        private void Actualize()
        {
            if (InvokeRequired)
            {
                this.Invoke(new ActualizeDelegate(Actualize));
            }
            else
            {
                m_progressBar.Position = ((Int32)m_progress_value);
            }
        }

        /// <summary>
        /// Each logging helper forwards to the logger only when one was supplied; with a null
        /// logger the message is dropped.
        /// </summary>
        private void LogMessageDebug(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageDebug(message);
            }
        }

        private void LogMessageInfo(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageInfo(message);
            }
        }

        private void LogMessageWarning(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageWarning(message);
            }
        }

        private void LogMessageError(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageError(message);
            }
        }

        private void LogMessageCritical(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageCritical(message);
            }
        }

        private void m_threadActualize_DoWork(Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Marks the worker as running so CloseForm knows to wait for it.
            threadStopped = false;

            // If a stop was requested before the worker began, it returns without touching the
            // bar.
            if (!stopThread)
            {
                do
                {
                    Actualize();

                    // Limits refreshing to roughly 100 updates per second.
                    System.Threading.Thread.Sleep(10);
                } while (!stopThread);
            }
        }

        private void m_threadActualize_RunWorkerCompleted(Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork returns and lets CloseForm's wait loop end.
            threadStopped = true;
        }

        private void ui_status_progress_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                stopThread = true;
                // Copies the event to a local so a subscriber removed between the check and the
                // call cannot cause a null reference.
                CancelByUserEventHandler handler = CancelByUser;
                if (handler != null)
                {
                    handler(this);
                }
            }
        }

        /// <summary>
        /// Repeats the form's Escape handling because the marquee bar can hold keyboard focus and
        /// receive the key itself.
        /// </summary>
        private void m_progressBarMarquee_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                stopThread = true;
                CancelByUserEventHandler handler = CancelByUser;
                if (handler != null)
                {
                    handler(this);
                }
            }
        }

        /// <summary>
        /// Disposes the component container before the base form and still runs the base disposal
        /// if that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (null != components)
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

        private BackgroundWorker m_threadActualize;
        private Label m_lbMessage;
        private Label m_lbCancelMessage;
        private MarqueeProgressBarControl m_progressBarMarquee;
        private ProgressBarControl m_progressBar;
        /// <summary>
        /// Written on the caller's thread and read on the UI thread by Actualize.
        /// </summary>
        private UInt32 m_progress_value;
        private UInt32 m_progress_min;
        private UInt32 m_progress_max;
        /// <summary>
        /// Set by CloseForm or by Escape, and ends the worker loop.
        /// </summary>
        private bool stopThread;
        private bool threadStopped;
        /// <summary>
        /// Only hides the cancel hint; Escape still raises CancelByUser when this is false.
        /// </summary>
        private bool m_handle_cancel;
        private ProgressType m_type;
        private Application.Logging m_logger;
    }
}
