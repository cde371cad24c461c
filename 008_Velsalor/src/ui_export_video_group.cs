using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;

using Velsalor.Video;
using Velsalor.Imaging;
using Velsalor.Project;
using Velsalor.Resource;


namespace Velsalor
{
	/// <summary>
	/// Summary description for ui_export_video_group.
	/// </summary>
	public partial class ui_export_video_group : System.Windows.Forms.Form
	{
		private bool							m_export_multiview;
		private FootageGroup					m_footage_group;
		private int								m_output_res_x;
		private int								m_output_res_y;
		private List<VideoExportFootageExt>		m_listFootagesData;
		private Bitmap							m_bmpPreview;

		/// <summary>
		/// constructor
		/// </summary>
		public ui_export_video_group(FootageGroup group)
		{
			m_export_multiview	= false;
			m_footage_group		= group;
			m_output_res_x		= 1920;
			m_output_res_y		= 1080;
			m_bmpPreview		= null;

			try
			{
				m_listFootagesData = new List<VideoExportFootageExt>();
				for (int i = 0; i < m_footage_group.Count; i++)
				{
					// One entry is made per footage in the group, in group order. Each is
					// selected, positioned at (0, 0) and sized to the footage's own resolution.
					VideoExportFootageExt item = new VideoExportFootageExt(m_footage_group[i], true, 0, 0, m_footage_group[i].ResolutionX(), m_footage_group[i].ResolutionY());
					m_listFootagesData.Add(item);
				}

                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

				// This runs after InitializeComponent, because the controls it hides exist only
				// from then on. It also shrinks the form to the single-column layout.
				DisableMultiViewControls();

                // disbale controls for intialization
                EnableControls(false);
                
                // The captions and the default 1920x1080 output resolution are set while the
                // groups are still disabled.
                InitializeControls();
                FillListViewCodecs();
				// This must run after the codec list is filled, so that the check sees whether any
				// codec is selected.
				ActivateButtonOK();
				FillListBoxFootages();
                ShowPreviewImage();

                // enable controls after initialization
                EnableControls(true);
            }
            catch
			{
				// The form's resources are released before the exception is rethrown, since the
				// caller never gets an instance it could dispose.
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// caption and shortcuts
		/// </summary>
		private void InitializeControls()
		{
			this.Text = Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_TITLE", "Export Video");
			m_btnCancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");
			m_btnOK.Text = Localization.GetString("RSTR_OK", "Ok");

			m_btnBrowseExportPath.Text = Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_SELECT", "Select");

			m_gpVideoFormat.Text	= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_GROUP_VIDEOFORMAT", "Video Format");			
			m_gpFootages.Text		= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_GROUP_FOOTAGES", "Footages");
			m_gpPreview.Text		= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_GROUP_PREVIEW", "Preview");
			m_gpLocation.Text		= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_GROUP_LOCATION", "Location");
			m_gpCodec.Text			= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_GROUP_CODEC", "Codec");
			m_gpImageType.Text		= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_GROUP_IMAGETYPE", "Image Type");
			m_gpOptions.Text		= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_GROUP_OPTIONS", "Options");

			m_lbExportName.Text	= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_NAME", "Name") + ":";
			m_lbExportPath.Text	= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_PATH", "Path") + ":";

			m_btnConfig.Text		= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_CODEC_CONFIGURATION", "Configuration");
			m_rbColor.Text			= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_COLOR", "Color");
			m_rbGreyscale.Text		= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_GREYSCALE", "Greyscale");
			m_cbOverlay.Text		= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_OVERLAY", "Show Overlays");
			m_lbFrameRateOutput.Text= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_FRAMERATE", "Framerate Output") + ":";
			m_lbSlowMotionFactor.Text = Localization.GetString("RSTR_EXPORT_VIDEO_GROUP_SLOW_MOTION_FACTOR", "Slowmotion Factor") + ":";

			m_lbOutputResolution.Text			= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_OUTPUT_RESOLUTION", "Output resolution") + ":";
			m_lbOutputResolutionSpacer.Text		= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_OUTPUT_RESOLUTION_SPACER", "x");
			m_lbOutputResolutionUnit.Text		= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_OUTPUT_RESOLUTION_UNIT", "Pixel");
			m_chkMultiView.Text					= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_MULTIVIEW", "Multi view");

			m_lbPosition.Text			= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_POSITION", "Position") + ":";
			m_lbPositionX.Text			= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_POSITION_X", "X") + ":";
			m_lbPositionY.Text			= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_POSITION_Y", "Y") + ":";
			m_lbImageResolution.Text		= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_IMAGE_RESOLUTION", "Resolution") + ":";
			m_lbImageResolutionSpacer.Text	= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_IMAGE_RESOLUTION_SPACER", "x");
			m_lbImageResolutionUnit.Text	= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_IMAGE_RESOLUTION_UNIT", "Pixel");
			m_cbImageMaintainAspectRatio.Text= Localization.GetString("RSTR_UI_EXPORT_VIDEO_GROUP_IMAGE_MAINTAIN_ASPECT_RATIO", "Maintain aspect ratio");

			m_tbOutputResolutionX.Text = System.Convert.ToString(m_output_res_x);
			m_tbOutputResolutionY.Text = System.Convert.ToString(m_output_res_y);
		}

		private void ShowPreviewImage()
		{
		}


		/// <summary>
		/// activates / deactivates ok button
		/// </summary>
		private void ActivateButtonOK()
		{
			bool ok = true;

			// Each check can only clear ok, never set it again, so the order of the checks does
			// not matter.
			ok = m_tbName.Text.Length > 0 ? ok : false;
			// The folder must exist at the time of the check. If it is deleted later, OK stays
			// enabled until one of the triggers below runs again.
			if (m_lbPath.Text.Length <= 0 || !Directory.Exists(m_lbPath.Text))
			{
				ok = false;
			}
			ok = m_listViewCodecs.SelectedIndex != -1 ? ok : false;

			// OK is enabled only when all three hold: a non-empty name, an existing folder, and a
			// selected codec. This method must be called after any change to the name, the path or
			// the codec selection.
			m_btnOK.Enabled = ok;
		}

		/// <summary>
		/// activates / deactivates groups
		/// </summary>
		private void EnableControls(bool enable)
		{
			m_gpLocation.Enabled = enable;
            m_gpCodec.Enabled = enable; 
            m_gpImageType.Enabled = enable;
            m_gpOptions.Enabled = enable;
		}

		/// <summary>
		/// hide controls for multiview
		/// </summary>
		private void DisableMultiViewControls()
		{
			//////////////////////////
			// disable group video format
			m_gpVideoFormat.Enabled = false;
			m_gpVideoFormat.Visible = false;

			//////////////////////////
			// disable group footages
			m_gpFootages.Enabled = false;
			m_gpFootages.Visible = false;

			//////////////////////////
			// disable group preview
			m_gpPreview.Enabled = false;
			m_gpPreview.Visible = false;

			// align groups
			Size = new Size(420, 572);
		}

		/// <summary>
		/// fills footage list
		/// </summary>
		private void FillListBoxFootages()
		{
		}

		/// <summary>
		/// fills listview of codecs
		/// </summary>
		private void FillListViewCodecs()
		{
			using (Codecs codecs = new Codecs())
			{
				codecs.Search();
				List<CodecData> codec_list = codecs.GetCodecList();

				for (int i = 0; i < codec_list.Count; i++)
				{
					CodecData data = codec_list[i];

					m_listViewCodecs.Items.Add(data);
				}
			}
		}

		/// <summary>
		/// enable/disable multiview
		/// </summary>
		public void MultiView(bool value)
		{
		}

		/// <summary>
		/// is multiiew
		/// </summary>
		public bool MultiView()
		{
			return false;
		}

        /// <summary>
        /// enable/disable overlays
        /// </summary>
        public void Overlays(bool value)
        {
            m_cbOverlay.Checked = value;
        }

        /// <summary>
        /// overlays enabled
        /// </summary>
        public bool Overlays()
        {
            return m_cbOverlay.Checked;
        }
		
		/// <summary>
		/// sets color setting
		/// </summary>
		public void Color(bool value)
		{
			// Both radio buttons are set explicitly, so the pair stays exclusive even when set
			// from code.
			m_rbColor.Checked = value;
			m_rbGreyscale.Checked = !value;
		}

		/// <summary>
		/// gets color setting
		/// </summary>
		public bool Color()
		{
			return m_rbColor.Checked;
		}
		
		/// <summary>
		/// sets name
		/// </summary>
		public void VideoName(string value)
		{
			m_tbName.Text = value;
		}

		/// <summary>
		/// gets name
		/// </summary>
		public string VideoName()
		{
			return m_tbName.Text;
		}
	
		/// <summary>
		/// sets videopath
		/// </summary>
		public void Path(string value)
		{
			m_lbPath.Text = value;
		}

		/// <summary>
		/// gets videopath
		/// </summary>
		public string Path()
		{
			return m_lbPath.Text;
		}

		/// <summary>
		/// sets outputframerate
		/// </summary>
		public void FrameRateOutput(int value)
		{
			// The spin edit is limited to 10–100, and the slow-motion factor below to 1–10000. The
			// designer's mask makes both whole numbers, so the cast to int does not lose a
			// fraction.
			m_spFrameRateOutput.Value= value;
		}

		/// <summary>
		/// gets outputframerate
		/// </summary>
		public int FrameRateOutput()
		{
			return (int)m_spFrameRateOutput.Value;
		}

        /// <summary>
        /// sets slow motion factor
        /// </summary>
        public void SlowMotionFactor(int value)
        {
            m_spSlowMotionFactor.Value = value;
        }

        /// <summary>
        /// gets slow motion factor
        /// </summary>
        public int SlowMotionFactor()
        {
            return (int)m_spSlowMotionFactor.Value;
        }


		/// <summary>
		/// sets codec
		/// </summary>
		public void Codec(int value)
		{
			// An index beyond the list is ignored, and the previous selection is kept. A negative
			// value is passed through to SelectedIndex unchecked.
			if (m_listViewCodecs.Items.Count > value)
			{
				m_listViewCodecs.SelectedIndex = value;
			}
		}

		/// <summary>
		/// gets codec
		/// </summary>
		public int Codec()
		{
			// With no selection this returns 0, the same as when the first codec is selected.
			// Callers cannot tell the two cases apart.
			int index = 0;
			if (m_listViewCodecs.SelectedIndex != -1)
			{
				index = m_listViewCodecs.SelectedIndex;
			}
			return index;
		}

		/// <summary>
		/// sets output format
		/// </summary>
		public void OutputFormat(Size value)
		{
			m_output_res_x = value.Width;
			m_output_res_y = value.Height;
			m_tbOutputResolutionX.Text = System.Convert.ToString(value.Width);
			m_tbOutputResolutionY.Text = System.Convert.ToString(value.Height);
		}

		/// <summary>
		/// gets output format
		/// </summary>
		public Size OutputFormat()
		{
			Size outputformat = new Size();

			// It reads the text boxes, so it also sees edits not yet committed by Leave; empty text
			// or a value beyond int gives the last valid value, as Leave restores it.
			int width, height;
			if (!int.TryParse(m_tbOutputResolutionX.Text, out width))
				width = m_output_res_x;
			if (!int.TryParse(m_tbOutputResolutionY.Text, out height))
				height = m_output_res_y;

			outputformat = new Size(width, height);

			return outputformat;
		}

		/// <summary>
		/// gets output sequences
		/// </summary>
		public List<VideoExportFootageExt> Sequences()
		{
			// The live list is returned, not a copy, so changes made by the caller affect this
			// dialog's data.
			return m_listFootagesData;
		}

		/// <summary>
		/// sets maintain aspect ratio
		/// </summary>
		public void MaintainAspectRatio(bool value)
		{
			m_cbImageMaintainAspectRatio.Checked = value;
		}

		/// <summary>
		/// gets maintain aspect ratio
		/// </summary>
		public bool MaintainAspectRatio()
		{
			return m_cbImageMaintainAspectRatio.Checked;
		}

		/// <summary>
		/// set fourcc
		/// </summary>
		public void Fourcc(uint fourcc)
		{
			// The first codec with a matching fourcc is selected. If none matches, the selection
			// is left unchanged.
			for (int i = 0; i < m_listViewCodecs.ItemCount; i++)
			{
				CodecData data = (CodecData)m_listViewCodecs.Items[i];
				if (data != null)
				{
					if (data.fourcc == fourcc)
					{
						m_listViewCodecs.SelectedIndex = i;
						break;
					}
				}
			}
		}

		/// <summary>
		/// get fourcc
		/// </summary>
		public uint Fourcc()
		{
			// With no codec selected, 0 is returned.
			uint ret = 0;
			if (m_listViewCodecs.SelectedIndex != -1)
			{
				CodecData data = (CodecData)m_listViewCodecs.SelectedItem;
				if (data != null)
				{
					ret = data.fourcc;
				}
			}
			return ret;
		}
		

		#region eventhandling
		/// <summary>
		/// button_ok clicked
		/// </summary>
		private void m_btnOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// button_cancel clicked
		/// </summary>
		private void m_btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// checkbox_multiview changed
		/// </summary>
		private void m_chkMultiView_CheckedChanged(object sender, System.EventArgs e)
		{
			m_export_multiview = m_chkMultiView.Checked;

			// This re-enables only the right-hand groups. The hidden multi-view groups are not
			// affected.
			EnableControls(true);
			ShowPreviewImage();
			ActivateButtonOK();
		}

		/// <summary>
		/// text box output format x
		/// </summary>
		private void m_tbOutputResolutionX_Leave(object sender, System.EventArgs e)
		{
			// An empty text box or a number too large for int restores the last valid value. The
			// KeyPress filter blocks other characters, but not clearing the box or pasting text.
			int value;
			if (int.TryParse(m_tbOutputResolutionX.Text, out value))
				m_output_res_x = value;
			else
				m_tbOutputResolutionX.Text = System.Convert.ToString(m_output_res_x);
			ShowPreviewImage();
		}

		/// <summary>
		/// text box output format y
		/// </summary>
		private void m_tbOutputResolutionY_Leave(object sender, System.EventArgs e)
		{
			// The same conversion rules as the X field apply here: empty or oversized text restores
			// the last valid value when focus leaves the box.
			int value;
			if (int.TryParse(m_tbOutputResolutionY.Text, out value))
				m_output_res_y = value;
			else
				m_tbOutputResolutionY.Text = System.Convert.ToString(m_output_res_y);
			ShowPreviewImage();
		}

		/// <summary>
		/// item checked
		/// </summary>
		private void m_listBoxFootages_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// e.Index is a position in the checked list box and is used directly as an index into
			// m_listFootagesData. This holds only while both lists have the same items in the same
			// order.
			VideoExportFootageExt item = m_listFootagesData[e.Index];
			// ItemCheck fires before the check state changes, so e.NewValue must be read here
			// rather than the box's CheckedItems.
			item.Selected(e.NewValue == CheckState.Checked);
			ShowPreviewImage();
			ActivateButtonOK();
		}

		/// <summary>
		/// selection change
		/// </summary>
		private void m_listBoxFootages_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedItem is null when the selection is cleared, and then the item.X() call below
			// throws. The cast also assumes the items in the box are VideoExportFootageExt
			// instances.
			VideoExportFootageExt item = (VideoExportFootageExt)m_listBoxFootages.SelectedItem;
			m_tbImagePositionX.Text = System.Convert.ToString(item.X());
			m_tbImagePositionY.Text = System.Convert.ToString(item.Y());
			m_tbImageResolutionX.Text = System.Convert.ToString(item.Width());
			m_tbImageResolutionY.Text = System.Convert.ToString(item.Height());
			EnableControls(true);
		}

		/// <summary>
		/// value changed
		/// </summary>
		private void m_tbImagePositionX_Leave(object sender, System.EventArgs e)
		{
			VideoExportFootageExt item = (VideoExportFootageExt)m_listBoxFootages.SelectedItem;
			if (item != null)
			{
				// When no footage is selected, the field is cleared instead of stored, so the
				// typed value is discarded.
				int value;
				if (int.TryParse(m_tbImagePositionX.Text, out value))
					item.X(value);
				else
					m_tbImagePositionX.Text = System.Convert.ToString(item.X());
				ShowPreviewImage();
			}
			else
			{
				m_tbImagePositionX.Clear();
			}
		}

		/// <summary>
		/// value changed
		/// </summary>
		private void m_tbImagePositionY_Leave(object sender, System.EventArgs e)
		{
			VideoExportFootageExt item = (VideoExportFootageExt)m_listBoxFootages.SelectedItem;
			if (item != null)
			{
				int value;
				if (int.TryParse(m_tbImagePositionY.Text, out value))
					item.Y(value);
				else
					m_tbImagePositionY.Text = System.Convert.ToString(item.Y());
				ShowPreviewImage();
			}
			else
			{
				m_tbImagePositionY.Clear();
			}
		}

		/// <summary>
		/// value changed
		/// </summary>
		private void m_tbImageResolutionX_Leave(object sender, System.EventArgs e)
		{
			VideoExportFootageExt item = (VideoExportFootageExt)m_listBoxFootages.SelectedItem;
			if (item != null)
			{
				int value;
				if (int.TryParse(m_tbImageResolutionX.Text, out value))
					item.Width(value);
				else
					m_tbImageResolutionX.Text = System.Convert.ToString(item.Width());
				ShowPreviewImage();
			}
			else
			{
				m_tbImageResolutionX.Clear();
			}
		}

		/// <summary>
		/// value changed
		/// </summary>
		private void m_tbImageResolutionY_Leave(object sender, System.EventArgs e)
		{
			VideoExportFootageExt item = (VideoExportFootageExt)m_listBoxFootages.SelectedItem;
			if (item != null)
			{
				int value;
				if (int.TryParse(m_tbImageResolutionY.Text, out value))
					item.Height(value);
				else
					m_tbImageResolutionY.Text = System.Convert.ToString(item.Height());
				ShowPreviewImage();
			}
			else
			{
				m_tbImageResolutionY.Clear();
			}
		}

		/// <summary>
		/// button browse
		/// </summary>
		private void m_btnBrowseExportPath_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			DialogResult dialogResult = dlg.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				m_lbPath.Text = dlg.SelectedPath;
			}
			// This runs even when the dialog is cancelled, so the button state is rebuilt from the
			// current path in either case.
			ActivateButtonOK();
		}


		/// <summary>
		/// list view codec selection changed
		/// </summary>
		private void m_listViewCodecs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A missing or empty selection leaves m_btnConfig in its previous state, but OK is
			// still recomputed below.
			if (sender != null)
			{
				DevExpress.XtraEditors.ListBoxControl view = (DevExpress.XtraEditors.ListBoxControl)sender;
				if (view != null && view.SelectedIndex != -1)
				{
					CodecData data = (CodecData)view.SelectedItem;
					if (data != null)
					{
						using (Codecs codec = new Codecs())
						{
							// A Codecs instance is created and disposed for each change of
							// selection, only to ask whether the chosen codec can be configured.
							m_btnConfig.Enabled = codec.Configurable(data);
						}
					}
				}
			}
			ActivateButtonOK();
		}

		/// <summary>
		/// file name text box
		/// </summary>
		private void m_tbName_TextChanged(object sender, System.EventArgs e)
		{
			ActivateButtonOK();
		}

		/// <summary>
		/// key pressed on text box
		/// </summary>
		private void m_tbImagePositionX_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Control characters are let through so that Backspace and clipboard shortcuts keep
			// working. Only the characters a user types are filtered here; text that is pasted or
			// set in code is not checked.
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// key pressed on text box
		/// </summary>
		private void m_tbImagePositionY_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// key pressed on text box
		/// </summary>
		private void m_tbImageResolutionX_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// key pressed on text box
		/// </summary>
		private void m_tbImageResolutionY_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// key pressed on text box
		/// </summary>
		private void m_tbOutputResolutionX_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// key pressed on text box
		/// </summary>
		private void m_tbOutputResolutionY_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// mouse moved
		/// </summary>
		private void m_pbPreview_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// m_pbPreview.Image is read without a null check, so this handler throws whenever the
			// preview box has no image assigned.
			Size image = m_pbPreview.Image.Size;
			Size size = m_pbPreview.Size;

			// The box centres the image, so the offset is half the spare space. For example, a
			// 382x171 box showing a 200x100 image gives an offset of (91, 35), and a mouse at
			// (100, 40) maps to image pixel (9, 5). If the image is larger than the box, the
			// offset is negative.
			int offset_x = (size.Width - image.Width) / 2;
			int offset_y = (size.Height - image.Height) / 2;

			int x = e.X - offset_x;
			int y = e.Y - offset_y;

			// The bounds are half-open, so x == image.Width is already outside the image.
			if (x >= 0 && x < image.Width && 
				y >= 0 && y < image.Height)
			{
			}
		}

		#endregion
	}
}
