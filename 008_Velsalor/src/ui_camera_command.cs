/*
 * A fixed, always-on-top tool window for sending a command to a camera. The constructor keeps an
 * unmanaged camera pointer and a logger, builds the controls, and enables sending only when a
 * camera pointer was given. Pressing Return in the command box goes through the send button's
 * click, so keyboard and mouse share one path.
 */
using System;
using System.Windows.Forms;

using Velsalor.Device.Camera;
using Velsalor.Application;

namespace Velsalor
{
    /// <summary>
    /// Creates a camera command window.
    /// </summary>
    //UI-Thread
    public partial class ui_camera_command : Form
    {
        /// <summary>
        /// Raw camera pointer; null means no camera is connected, and the send button is then
        /// disabled.
        /// </summary>
        unsafe private CameraBase* m_camera;
        private Velsalor.Application.Logging m_logger;

        unsafe public ui_camera_command(CameraBase* camera, Application.Logging logger)
            : base()
        {
            m_camera = camera;
            m_logger = logger;
            // Stays false if InitializeComponent or InitializeControls throws, so the finally
            // block disposes the half-built form before the exception leaves the constructor.
            Boolean hasCreatedControl = false;
            try
            {
                //Create and initialize the controls
                InitializeComponent();
                InitializeControls();

                //Check if a camera is connected
                if (m_camera == null)
                {
                    //Disable send command
                    m_btnSendCMD.Enabled = false;
                    hasCreatedControl = true;
                }
                else
                {
                    //Enable send command
                    m_btnSendCMD.Enabled = true;
                    hasCreatedControl = true;
                }
            }
            finally
            {
                if (!hasCreatedControl)
                {
                    base.Dispose(true);
                }
            }
        }

        private void LogMessageDebug(string message)
        {
            // Reading the field once into a local means the null check and the call use the same
            // reference; with no logger the message is dropped.
            Velsalor.Application.Logging logger = m_logger;
            if (logger != null)
                logger.LogMessageDebug(message);
        }

        private void LogMessageInfo(string message)
        {
            Velsalor.Application.Logging logger = m_logger;
            if (logger != null)
                logger.LogMessageInfo(message);
        }

        private void LogMessageWarning(string message)
        {
            Velsalor.Application.Logging logger = m_logger;
            if (logger != null)
                logger.LogMessageWarning(message);
        }

        private void LogMessageError(string message)
        {
            Velsalor.Application.Logging logger = m_logger;
            if (logger != null)
                logger.LogMessageError(message);
        }

        private void LogMessageCritical(string message)
        {
            Velsalor.Application.Logging logger = m_logger;
            if (logger != null)
                logger.LogMessageCritical(message);
        }

        /// <summary>
        /// Listen for the command message on a key press.
        /// Send the command on a Return. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //UI-Thread
        private void m_txbCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                // PerformClick raises Click only when the button is enabled, so with no camera
                // Return does nothing.
                m_btnSendCMD.PerformClick();
            }
        }
    }
}
