/*
 * Sets the command dialog's captions, then on Send passes the typed text to the camera and shows
 * either the camera's reply or a failure text.
 */
using System;
using System.Windows.Forms;

using Velsalor.Resource;

namespace Velsalor
{
    public partial class ui_camera_command
    {
        private void InitializeControls()
        {
            // Each caption is looked up by key, with the second argument as the default text.
            this.Text = Localization.GetString("RSTR_CAMERA_COMMAND", "Camera command");
            m_lbCommand.Text = Localization.GetString("RSTR_COMMAND", "Command");
            m_lbResult.Text = Localization.GetString("RSTR_RESULT", "Result");
            m_btnSendCMD.Text = Localization.GetString("RSTR_SEND", "Send");
            // Read-only, so the box only shows what the last send produced.
            m_txbAnswer.ReadOnly = true;
        }

        /// <summary>
        /// Sends the command text to the camera and shows its answer. An empty command sends
        /// nothing; a camera that does not answer shows the failure.
        /// </summary>
        //UI-Thread
        private unsafe void m_btnSendCMD_Click(object sender, EventArgs e)
        {
            // Trimming makes a command of only spaces count as empty.
            string command = m_txbCommand.Text.Trim();
            if (m_camera == null || command.Length == 0)
            {
                return;
            }
            LogMessageDebug("Send camera command '" + command + "'.");
            string answer = "";
            // Zero means success. Any other result discards answer and shows the failure text
            // instead.
            if (Module1.SendCameraCommand(m_camera, command, ref answer) == 0)
            {
                m_txbAnswer.Text = answer;
                LogMessageDebug("Camera answer '" + answer + "'.");
            }
            else
            {
                m_txbAnswer.Text = Localization.GetString("RSTR_CAMERA_COMMAND_FAILED", "The camera did not answer.");
                LogMessageWarning("Camera command '" + command + "' failed.");
            }
        }
    }
}
