/*
 * Fills the discovery window's status boxes from the frame grabber's CoaXPress parameters, which
 * it reads through Module1 with the manager's core handle. The five parameters are read in one
 * short-circuited chain, and a missing board or any failed read turns every box to "n/a" instead
 * of showing a partial state. The discovery mode and bit rate values pass through two static
 * switches that turn them into texts, with every value they don't list shown as "Automatic".
 */
using System;
using System.Windows.Forms;

namespace Velsalor
{
    public partial class ui_discovery
    {
        /// <summary>
        /// Reads the grabber's state into the status boxes: camera found, power over CoaXPress,
        /// discovery mode, bit rate in use and the four links. Without an open board every box
        /// shows "n/a".
        /// </summary>
        private unsafe void UpdateFramegrabberConnectionStatus()
        {
            // The order of this array matters: link i shows Connected when i is below linkCount,
            // so a count of 2 marks links 1 and 2 and leaves links 3 and 4 Not connected.
            TextBox[] links = { textBoxLink1, textBoxLink2, textBoxLink3, textBoxLink4 };
            int discovered = 0, pocxp = 0, discovery = 0, bitrate = 0, linkCount = 0;
            // The same flag first says a handle exists, then whether every read returned a zero
            // status.
            bool open = m_fbdManager != null && Module1.HasCoreHandle(m_fbdManager);
            if (open)
            {
                uint handle = Module1.GetCoreHandle(m_fbdManager);
                // The && chain stops at the first status that is not zero, so the parameters after
                // it are never read and open becomes false.
                open = Module1.PHX_ParameterGet(handle, etParam.CXP_CAMERA_DISCOVERED, &discovered) == (eStat)0
                    && Module1.PHX_ParameterGet(handle, etParam.CXP_POCXP, &pocxp) == (eStat)0
                    && Module1.PHX_ParameterGet(handle, etParam.DISCOVERY_MODE, &discovery) == (eStat)0
                    && Module1.PHX_ParameterGet(handle, etParam.CXP_BITRATE, &bitrate) == (eStat)0
                    && Module1.PHX_ParameterGet(handle, etParam.CXP_LINKS_DISCOVERED, &linkCount) == (eStat)0;
            }
            if (!open)
            {
                textBoxCamDiscoveredStatus.Text = "n/a";
                textBoxPoCxpStatus.Text = "n/a";
                textBoxDiscoveryStatus.Text = "n/a";
                textBoxBitrateStatus.Text = "n/a";
                foreach (TextBox link in links)
                    link.Text = "n/a";
                return;
            }
            textBoxCamDiscoveredStatus.Text = discovered != 0 ? "Yes" : "No";
            textBoxPoCxpStatus.Text = pocxp != 0 ? "On" : "Off";
            // The int is cast unchecked, so a value outside the listed cases still reaches the
            // default branch.
            textBoxDiscoveryStatus.Text = DiscoveryText((etParamValue)discovery);
            textBoxBitrateStatus.Text = BitrateText((etParamValue)bitrate);
            for (int i = 0; i < links.Length; i++)
                links[i].Text = i < linkCount ? "Connected" : "Not connected";
        }

        // The texts are those of the combo boxes' items.
        private static string DiscoveryText(etParamValue value)
        {
            switch (value)
            {
                case etParamValue.DISCOVERY_MODE_1_LINK: return "1 Link";
                case etParamValue.DISCOVERY_MODE_2_LINKS: return "2 Links";
                case etParamValue.DISCOVERY_MODE_4_LINKS: return "4 Links";
                default: return "Automatic";
            }
        }

        /// <summary>
        /// Like DiscoveryText, an unlisted value, including the automatic setting, gives
        /// "Automatic".
        /// </summary>
        private static string BitrateText(etParamValue value)
        {
            switch (value)
            {
                case etParamValue.BITRATE_SETTING_1_25G: return "1.25 Gbps";
                case etParamValue.BITRATE_SETTING_2_5G: return "2.5 Gbps";
                case etParamValue.BITRATE_SETTING_3_125G: return "3.125 Gbps";
                case etParamValue.BITRATE_SETTING_5G: return "5 Gbps";
                case etParamValue.BITRATE_SETTING_6_25G: return "6.25 Gbps";
                default: return "Automatic";
            }
        }
    }
}
