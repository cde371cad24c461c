/*
 * Dialog that collects the settings for exporting one or more footages of the active project as
 * video: which footages, output name and folder, codec, colour or greyscale, overlays, output
 * frame rate and slow-motion factor. The constructor stores the project and logger, builds the
 * designer layout, replaces the captions with localized text and fills the footage and codec
 * lists. The caller presets values through the setter overloads, shows the dialog, and on OK reads
 * the same values back through the matching getter overloads; the controls themselves hold all of
 * this state. ActivateButtonOK runs again after name edits, folder choice, codec selection and
 * footage selection changes. Codec queries go through a short-lived Video.Codecs instance that is
 * created and disposed for each call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Velsalor
{
    public partial class ui_export_video_multi_footages : Form
    {
		/// <summary>
		/// Optional; each LogMessage wrapper below checks it for null, so the dialog also works
		/// without a logger.
		/// </summary>
		private Application.Logging m_logger;

		/// <summary>
		/// Reads a window's 32-bit style value when called with GwlStyle; only the two scrollbar
		/// helpers use it.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "GetWindowLongW")]
		private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		/// <summary>
		/// Index of the window style value and the two scrollbar style bits; a set bit means that
		/// scrollbar is currently shown.
		/// </summary>
		private const int GwlStyle = -16;
		private const int WsHscroll = 0x00100000;
		private const int WsVscroll = 0x00200000;

		private void LogMessageDebug(string message)
		{
			if (m_logger != null)
			{
				m_logger.LogMessageDebug(message);
			}
		}

		private void LogMessageInfo(string message)
		{
			if (m_logger != null)
			{
				m_logger.LogMessageInfo(message);
			}
		}

		private void LogMessageWarning(string message)
		{
			if (m_logger != null)
			{
				m_logger.LogMessageWarning(message);
			}
		}

		private void LogMessageError(string message)
		{
			if (m_logger != null)
			{
				m_logger.LogMessageError(message);
			}
		}

		private void LogMessageCritical(string message)
		{
			if (m_logger != null)
			{
				m_logger.LogMessageCritical(message);
			}
		}

		/// <summary>
		/// Reading Handle creates the window handle if it does not exist yet, so this works before
		/// the form is shown.
		/// </summary>
		private bool GetControlVisibleHScrollbar(Control ctl)
        {
            IntPtr hwnd = ctl.Handle;
            int style = GetWindowLong(hwnd, GwlStyle);
            return ((style & WsHscroll) != 0);
        }

        private bool GetControlVisibleVScrollbar(Control ctl)
        {
            // Mono has no user32; reading the client width again is harmless without a scrollbar.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return true;
            IntPtr hwnd = ctl.Handle;
            int style = GetWindowLong(hwnd, GwlStyle);
            return ((style & WsVscroll) != 0);
        }

		/// <summary>
		/// Returns the list view's own selection collection, so it reflects the selection at the
		/// time it is enumerated.
		/// </summary>
		public ListView.SelectedListViewItemCollection FootageList()
		{
			return m_listViewFootages.SelectedItems;
		}

		/// <summary>
		/// The value is passed straight to SelectedIndex. It must be -1 or an index into the codec
		/// list filled by FillListViewCodecs; one past the list is ignored.
		/// </summary>
		public void Codec(int codec)
		{
			if (codec < m_listViewCodecs.Items.Count) m_listViewCodecs.SelectedIndex = codec;
		}

		/// <summary>
		/// Returns 0 both when the first codec is selected and when none is, so the two cases look
		/// the same here; Fourcc() returns 0 for no selection instead.
		/// </summary>
		public int Codec()
		{
			int codec = 0;
			if (m_listViewCodecs.SelectedIndex != -1)
			{
				codec = m_listViewCodecs.SelectedIndex;
			}
			return codec;
		}

		/// <summary>
		/// Both radio buttons are set explicitly, so exactly one of them ends up checked for either
		/// value.
		/// </summary>
		public void Color(bool color)
		{
			m_rbColor.Checked = color;
			m_rbGreyscale.Checked = !color;
		}

		public bool Color()
		{
			return m_rbColor.Checked;
		}

		/// <summary>
		/// The path is held only in the label's text; ActivateButtonOK accepts any non-empty text
		/// as a chosen folder.
		/// </summary>
		public void ExportPath(string path)
		{
			m_lbPath.Text = path;
		}

		public string ExportPath()
		{
			return m_lbPath.Text;
		}

		public void ExportName(string name)
		{
			m_tbName.Text = name;
		}

		public string ExportName()
		{
			return m_tbName.Text;
		}

		/// <summary>
		/// Values of zero or below are raised to 1 before the assignment: -5 becomes 1, while 25
		/// stays 25.
		/// </summary>
		public void FramerateOutput(int framerate)
		{
            int framerate_chk = (framerate <= 0 ? 1 : framerate);
			decimal val = System.Convert.ToDecimal(framerate_chk);
			m_spFrameRateOutput.Value = val;
		}

		/// <summary>
		/// The spin edit is set to integer values only, so the conversion returns the whole number
		/// that is shown.
		/// </summary>
		public int FramerateOutput()
		{
			return System.Convert.ToInt32(m_spFrameRateOutput.Value);
		}

		/// <summary>
		/// Same rule as FramerateOutput: 0 becomes 1, while 4 stays 4.
		/// </summary>
		public void SlowMotionFactor(int framerate)
		{
            int framerate_chk = (framerate <= 0 ? 1 : framerate);
			decimal val = System.Convert.ToDecimal(framerate_chk);
			m_spSlowMotionFactor.Value = val;
		}

		public int SlowMotionFactor()
		{
			return System.Convert.ToInt32(m_spSlowMotionFactor.Value);
		}

		public void Overlay(bool overlay)
		{
			m_cbOverlay.Checked = overlay;
		}

		public bool Overlay()
		{
			return m_cbOverlay.Checked;
		}

		/// <summary>
		/// Linear scan of the codec list: the first entry whose fourcc equals the argument is
		/// selected and the scan stops, and with no match the current selection is kept. The list
		/// must already be filled, which the constructor does.
		/// </summary>
		public void Fourcc(UInt32 fourcc)
		{
			for (int it = 0; it < m_listViewCodecs.ItemCount; ++it)
			{
                // get codec
                Video.CodecData codec = (Video.CodecData)m_listViewCodecs.Items[it];
				if (codec != null)
				{
					if (codec.fourcc == fourcc)
					{
						m_listViewCodecs.SelectedIndex = it;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Returns the selected CodecData's fourcc, or 0 when no codec is selected.
		/// </summary>
		public UInt32 Fourcc()
		{
			UInt32 fourcc = 0;
			if (m_listViewCodecs.SelectedIndex != -1)
			{
				// get codec
                Video.CodecData codec = (Video.CodecData)m_listViewCodecs.SelectedItem;
				if (codec != null)
				{
					fourcc = codec.fourcc;
				}
			}
			return fourcc;
		}

        /// <summary>
        /// Setting DialogResult before Close makes ShowDialog return OK to the caller, which then
        /// reads the getters.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void m_tbName_TextChanged(object sender, EventArgs e)
        {
            ActivateButtonOK();
        }

        /// <summary>
        /// The chosen folder is written to the path label, and the OK state is checked again, so
        /// that a folder chosen last enables OK.
        /// </summary>
        private void m_btnBrowseExportPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // check dialog result
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                m_lbPath.Text = fbd.SelectedPath;
                ActivateButtonOK();
            }
        }

        /// <summary>
        /// Characters rejected by Module1.IsValidNameCharacter are marked handled, so the text box
        /// does not insert them.
        /// </summary>
        private void m_tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (!Module1.IsValidNameCharacter(c.ToString()))
            {
                // don't save this key
                e.Handled = true;
            }
        }

        /// <summary>
        /// For a real selection, a Video.Codecs instance is built, asked whether the chosen codec
        /// has a configuration dialog, and disposed; that answer enables or disables the Config
        /// button. ActivateButtonOK runs only when the index is not -1.
        /// </summary>
        private void m_listViewCodecs_SelectedIndexChanged(object sender, EventArgs e)
        {

			if (sender != null)
			{
				ListBoxControl data = (ListBoxControl)sender;
				if (data != null)
				{
					// check for index
					if (data.SelectedIndex != -1)
					{
                        // get codec
                        Video.CodecData codec = (Video.CodecData)data.SelectedItem;
						if (codec != null)
						{
                            using (Video.Codecs codecs = new Video.Codecs()) {
                            // check codec has configuration dialog
								m_btnConfig.Enabled = codecs.Configurable(codec);
							}
						}

						// check if OK is available
						ActivateButtonOK();
					}
				}
			}
        }

        /// <summary>
        /// Double-click opens the selected codec's configuration dialog directly, without the
        /// Configurable check that controls the Config button.
        /// </summary>
        private void m_listViewCodecs_DoubleClick(object sender, EventArgs e)
        {
			if (sender != null)
			{
				ListBoxControl data = (ListBoxControl)sender;
				if (data != null)
				{
					// check for index
					if (data.SelectedIndex != -1)
					{
                        // get codec
                        Video.CodecData codec = (Video.CodecData)data.SelectedItem;
						if (codec != null)
						{
                            using (Video.Codecs codecs = new Video.Codecs()) {
                            // open codec config
								codecs.OpenConfigureDialog(codec);
							}
						}
					}
				}
			}
        }

        /// <summary>
        /// Same action as the double-click, here for the list's current selection.
        /// </summary>
        private void m_btnConfig_Click(object sender, EventArgs e)
        {
			// check index
			if (m_listViewCodecs.SelectedIndex != -1)
			{
                // get codec
                Video.CodecData codec = (Video.CodecData)m_listViewCodecs.SelectedItem;
				if (codec != null)
				{
                    using (Video.Codecs codecs = new Video.Codecs()) {
                        // open codec config
						codecs.OpenConfigureDialog(codec);
					}
				}
			}
        }

        private void m_listViewFootages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // check if OK is available
            ActivateButtonOK();
        }

        private Project.Project m_active_project;

        /// <summary>
        /// Project and logger are stored before InitializeComponent because InitializeControls
        /// fills the footage list from m_active_project; a null project leaves that list empty.
        /// </summary>
        public ui_export_video_multi_footages(Project.Project active_project, Application.Logging logger)
        {
			m_logger = logger;
            m_active_project = active_project;

            InitializeComponent();

			InitializeControls();
        }

		/// <summary>
		/// Overwrites the designer's %...% placeholder captions with localized strings, then fills
		/// the footage list and after it the codec list.
		/// </summary>
		private void InitializeControls()
		{
			// set labels
			this.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_TITLE", "Export Video");
			m_btnBrowseExportPath.Text = Resource.Localization.GetString("RSTR_EXPORT_SELECT", "Select");
			m_btnCancel.Text = Resource.Localization.GetString("RSTR_CANCEL", "Cancel");
			m_btnOK.Text = Resource.Localization.GetString("RSTR_OK", "Ok");
			m_gpFootages.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_GROUP_FOOTAGES", "Footages");
			m_gpLocation.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_GROUP_LOCATION", "Location");
			m_gpCodec.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_GROUP_CODEC", "Codec");
			m_gpImageType.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_GROUP_IMAGETYPE", "Image Type");
			m_gpOptions.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_GROUP_OPTIONS", "Options");
			m_lbExportName.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_NAME", "Name") + ":";
			m_lbExportPath.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_PATH", "Path") + ":";
            m_btnConfig.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_CODEC_CONFIGURATION", "Configuration");
			m_rbColor.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_COLOR", "Color");
			m_rbGreyscale.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_GREYSCALE", "Greyscale");
			m_cbOverlay.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_OVERLAY", "Show Overlays");
			m_lbFrameRateOutput.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_FRAMERATE_OUTPUT", "Framerate Output") + ":";
			m_lbSlowMotionFactor.Text = Resource.Localization.GetString("RSTR_EXPORT_VIDEO_SLOW_MOTION_FACTOR", "Slowmotion Factor") + ":";

			FillListViewFootages();
            FillListViewCodecs();
		}

		// activate / deactivate OK button
        private void ActivateButtonOK()
        {
            // check if footage and codec are selected and path and name are given
            if (m_listViewFootages.SelectedItems.Count > 0 && m_listViewCodecs.SelectedIndex != -1 && 
                m_lbPath.Text.Length > 0 && m_tbName.Text.Length > 0)
            {
                // All four inputs are needed: at least one footage, a codec, a non-empty path and
                // a non-empty name. Any missing one disables OK; for example, clearing the name
                // turns OK off on the next TextChanged.
                m_btnOK.Enabled = true;
            }
            else
            {
                // deactivate buttons
                m_btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// Searches for codecs, adds each CodecData to the list box in list order, and disposes the
        /// Codecs instance; the list box keeps the CodecData objects, which the handlers cast
        /// SelectedItem back to.
        /// </summary>
        private void FillListViewCodecs()
        {
            using (Video.Codecs codecs = new Video.Codecs())
            {
                // find codecs
                codecs.Search();
                // get list
                List<Video.CodecData> list = codecs.GetCodecList();
                // iterate through list
                for (int it = 0; it < list.Count; ++it)
                {
                    Video.CodecData codec = list[it];
                    m_listViewCodecs.Items.Add(codec);
                }
            }
        }

        // fill listview
        private void FillListViewFootages()
        {
            // Adds every footage of every footage group, group by group; the second argument is
            // the index within its group, so it starts again at 0 for each group.
            if (m_active_project != null)
            {
                // iterate through footage groups
                for (int fg = 0; fg < m_active_project.GetNumberOfFootage(); ++fg)
                {
                    // get footage group
                    Project.FootageGroup footageGroup = m_active_project.GetFootageGroup(fg);
                    if (footageGroup != null)
                    {
                        // iterate through footages
                        for (int f = 0; f < footageGroup.Count; ++f)
                        {
                            // create item
                            DotNet.WinForm.ListViewItem lvi = new DotNet.WinForm.ListViewItem(footageGroup[f].Name(), f, footageGroup[f]);
                            // add item to list
                            m_listViewFootages.Items.Add(lvi);
                        }
                    }
                }
            }

            // adjust listview column width
            Size sizeLvNoScroll = m_listViewFootages.ClientSize;
            m_col_lv_footages_name.Width = sizeLvNoScroll.Width;

            // The single column first takes the full client width. When a vertical scrollbar
            // shows, ClientSize is read again after the width change so the column matches the
            // narrower area next to the bar.
            if (GetControlVisibleVScrollbar(m_listViewFootages))
            {
                // adjust size
                Size sizeLvWithScroll = m_listViewFootages.ClientSize;
                m_col_lv_footages_name.Width = sizeLvWithScroll.Width;
            }
        }
    }
}
