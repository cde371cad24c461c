/*
 * Dialog for editing the display settings of an overlay sequence parameter: name, position, which
 * sequence details to show, font and color. The constructor stores the overlay, builds the
 * controls, then fills them from that overlay or from defaults when it is null. The caller reads
 * the result through the getters after the dialog closes with OK, since only the OK handler copies
 * the picked color into m_color and checks that both positions parse.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Velsalor.Resource;
using Velsalor.Project;

namespace Velsalor
{
    public partial class ui_footage_overlay_sequenceparameter : Form
    {
        #region Constructor

        /// <summary>
        /// overlay may be null. InitializeComponent must run before InitializeControls, which
        /// writes into the controls it creates.
        /// </summary>
        public ui_footage_overlay_sequenceparameter(OverlaySequenceParameter overlay)
        {
			m_overlay = overlay;
			InitializeComponent();
			InitializeControls();
        }

        #endregion

        #region Methods

        private void InitializeControls()
        {
            Text	= Localization.GetString("RSTR_UI_OVERLAY_SEQUENCEINFO_TITLE",		"Overlay Information");
            m_lbName.Text				= Localization.GetString("RSTR_NAME", "Name") + ":";
            m_lbPositionX.Text			= Localization.GetString("RSTR_POSITION_X", "Position X") + ":";
            m_lbPositionY.Text			= Localization.GetString("RSTR_POSITION_Y", "Position Y") + ":";
            m_lbResolution.Text			= Localization.GetString("RSTR_OVERLAY_SINFO_RESOLUTION", "Resolution") + ":";
            m_lbExposureTime.Text		= Localization.GetString("RSTR_OVERLAY_SINFO_EXPOSURETIME", "Exposuretime") + ":";
            m_lbSpeed.Text				= Localization.GetString("RSTR_OVERLAY_SINFO_SPEED", "Speed") + ":";
            m_lbNumberOfImages.Text		= Localization.GetString("RSTR_OVERLAY_SINFO_NOF_IMAGES", "Images") + ":";
            m_lbTimeStamp.Text			= Localization.GetString("RSTR_OVERLAY_SINFO_TIMESTAMP", "Timestamp") + ":";
            m_lbFont.Text				= Localization.GetString("RSTR_OVERLAY_SINFO_FONT", "Font")+ ":";
            m_lbColor.Text				= Localization.GetString("RSTR_OVERLAY_SINFO_COLOR", "Color") + ":";
            
            m_btnOk.Text     = Localization.GetString("RSTR_OK", "Ok");
            m_btnCancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");
			if(m_overlay != null)
			{
				m_tbName.Text           = m_overlay.Name();
				m_tbPositionX.Text      = System.Convert.ToString(m_overlay.PosX());
				m_tbPositionY.Text      = System.Convert.ToString(m_overlay.PosY());
				m_cbResolution.Checked  = m_overlay.Resolution();
				m_cbExposureTime.Checked= m_overlay.ExposureTime();
				m_cbSpeed.Checked          = m_overlay.Speed();
				m_cbNumberOfImages.Checked = m_overlay.NumberOfImages();
				m_cbTimeStamp.Checked  = m_overlay.Timestamp();
			    // The font is cloned because m_btnFont_Click disposes m_font when a new font is
			    // chosen, which would otherwise dispose the overlay's own font.
			    m_font                      = (System.Drawing.Font)m_overlay.Font().Clone();
				m_color						= m_overlay.Color();
			}
			else
			{
				m_tbName.Text           = "";
				// Defaults for a new overlay: empty name, position 50/50, no details shown, Arial
				// 32, black.
				m_tbPositionX.Text      = "50";
				m_tbPositionY.Text      = "50";
				m_cbResolution.Checked  = false;
				m_cbExposureTime.Checked= false;
				m_cbSpeed.Checked          = false;
				m_cbNumberOfImages.Checked = false;
				m_cbTimeStamp.Checked  = false;
				m_font                  = new Font("Arial", 32);
				m_color					= System.Drawing.Color.Black;
			}
			// The font button shows only the family name, for example "Arial", not the size.
			m_btnFont.Text = m_font.Name;
			m_colorPicker.Color = m_color;
        }

        #endregion
        
		#region Get Dialog Data

        public string GetName()             { return (m_tbName.Text); }
        /// <summary>
        /// Convert.ToInt32 throws on text such as "12a"; the OK handler only closes when both
        /// positions parse, so read these after an OK result.
        /// </summary>
        public int GetPositionX()           { return (Convert.ToInt32(m_tbPositionX.Text)); }
        public int GetPositionY()           { return (Convert.ToInt32(m_tbPositionY.Text)); }
		/// <summary>
		/// Holds the initial color until OK is pressed; picker changes are copied only in
		/// m_btnOk_Click.
		/// </summary>
		public System.Drawing.Color GetColor(){ return(m_color); }
		public System.Drawing.Font GetFont(){ return(m_font); }

		public bool IsResolutionSelected()	{ return (m_cbResolution.Checked); }
		public bool IsExposureTimeSelected(){ return (m_cbExposureTime.Checked); }
		public bool IsSpeedSelected()		{ return (m_cbSpeed.Checked); }
		public bool IsNumberOfImagesSelected(){ return (m_cbNumberOfImages.Checked); }
		/// <summary>
		/// Always false; no control backs this option.
		/// </summary>
		public bool IsImageNumberSelected()	{ return (false); }
		public bool IsTimeStampSelected()	{ return (m_cbTimeStamp.Checked); }
        #endregion
   
        #region Eventhäandler

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            int posX, posY;
            // If either position fails to parse, the handler returns and the dialog stays open
            // with no message.
            if (!int.TryParse(m_tbPositionX.Text, out posX) || !int.TryParse(m_tbPositionY.Text, out posY))
                return;
			m_color = m_colorPicker.Color;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void m_btnFont_Click(object sender, EventArgs e)
        {
            m_fontDialog.Font = m_font;
            if (m_fontDialog.ShowDialog() == DialogResult.OK)
            {
				// The old font is disposed before being replaced by the dialog's font.
				if(m_font != null) m_font.Dispose();
				m_font = m_fontDialog.Font;
                m_btnFont.Text = m_font.Name;
            }
        }
        private void m_tbName_TextChanged(object sender, EventArgs e)
        {
            // OK is enabled only while the name is non-empty; setting the name in
            // InitializeControls also runs this handler.
            m_btnOk.Enabled = (m_tbName.Text.Length > 0) ? true : false;
        }

        #endregion        
    }
}
