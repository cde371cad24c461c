/*
 * Sets up the image-processing controls and supplies the item type for the false colour combo box.
 * InitializeControls reads m_processingParameter, which may be null, and m_color_camera. It fills
 * the captions, the three palette items and, when the parameter is present, the track bars, check
 * boxes and palette selection. It then records each group's expanded and collapsed heights, hides
 * the group that does not fit the camera type, and calls ReposControls last, after the heights and
 * visibilities it depends on are set.
 */
namespace Velsalor
{
    using DevExpress.XtraEditors.Controls;
    using Velsalor.Project;
    using Velsalor.Resource;

    public partial class ui_image_processing
    {
        /// <summary>A false colour palette in the combo box: its number as Value, its name shown.</summary>
        private sealed class FalseColorItem : ImageComboBoxItem
        {
            /// <summary>
            /// The localized caption given at construction.
            /// </summary>
            private readonly string m_name;

            /// <summary>
            /// The palette number is stored as the item's Value, and the caption is stored
            /// separately for ToString.
            /// </summary>
            public FalseColorItem(int value, string name)
            {
                Value = value;
                m_name = name;
            }

            /// <summary>
            /// Returns the caption, not Value, so the caption is the text the item shows as a
            /// string.
            /// </summary>
            public override string ToString()
            {
                return m_name;
            }
        }

        /// <summary>
        /// Sets the captions, puts the processing parameters into the controls (before the controls
        /// raise their change events, so nothing is reported back), fills the false colour palettes
        /// (none, rainbow, hot), keeps each group's expanded and collapsed height and stacks the
        /// groups. A mono camera has no colour group.
        /// </summary>
        private void InitializeControls()
        {
            // When this is null, every track bar, check box and the palette keep the values they
            // already had.
            ProcessingParameter param = this.m_processingParameter;
            this.m_gpStandard.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_STANDARD", "Standard");
            this.m_lbStandardBrightness.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_STANDARD_BRIGHTNESS", "Brightness");
            this.m_lbStandardContrast.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_STANDARD_CONTRAST", "Contrast");
            this.m_lbStandardGamma.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_STANDARD_GAMMA", "Gamma");
            this.m_gpColor.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_COLOR", "Color");
            this.m_lbColorBrightnessRed.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_COLOR_RED", "Red");
            this.m_lbColorBrightnessGreen.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_COLOR_GREEN", "Green");
            this.m_lbColorBrightnessBlue.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_COLOR_BLUE", "Blue");
            this.m_lbColorSaturation.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_COLOR_SATURATION", "Saturation");
            this.m_lbColorHUE.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_COLOR_HUE", "Hue");
            this.m_gpWhiteBalance.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_WHITE_BALANCE", "White balance");
            this.m_btnWhiteBalanceBegin.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_COLOR_WHITE_BALANCE_BEGIN", "Begin");
            this.m_lbWhiteBalanceState.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_COLOR_WHITE_BALANCE_STATE", "White balance");
            this.m_cbtnWhiteBalanceState.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_COLOR_WHITE_BALANCE_SET", "Set");
            this.m_gpFalseColor.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_FALSE_COLOR", "False color");
            this.m_lbFalseColorPalette.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_FALSE_COLOR_PALETTE", "Palette");
            this.m_gpEdgeDetection.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_EDGE_DETECTION", "Edge detection");
            this.m_lbEdgeDetectionActivate.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_EDGE_DETECTION_ACTIVATE", "Activate");
            this.m_lbEdgeDetectionLowerThreshold.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_EDGE_DETECTION_LOWER_THRESHOLD", "Lower threshold");
            this.m_lbEdgeDetectionL2Gradient.Text = Localization.GetString("RSTR_IMAGE_PROCESSING_GROUP_EDGE_DETECTION_L2_GRADIENT", "L2 gradient");
            // Items are added in the order 0, 1, 2, so each item's list index equals its Value.
            // The palette selection below relies on that.
            this.m_icbFalseColor.Items.Add(new FalseColorItem(0, Localization.GetString("RSTR_IMAGE_PROCESSING_FALSE_COLOR_NONE", "None")));
            this.m_icbFalseColor.Items.Add(new FalseColorItem(1, Localization.GetString("RSTR_IMAGE_PROCESSING_FALSE_COLOR_RAINBOW", "Rainbow")));
            this.m_icbFalseColor.Items.Add(new FalseColorItem(2, Localization.GetString("RSTR_IMAGE_PROCESSING_FALSE_COLOR_HOT", "Hot")));
            if (param != null)
            {
                this.m_trackBarBrightness.Value = param.Brightness();
                this.m_trackBarContrast.Value = param.Contrast();
                this.m_trackBarGamma.Value = param.Gamma();
                this.m_trackBarBrightnessRed.Value = param.BrightnessRed();
                this.m_trackBarBrightnessGreen.Value = param.BrightnessGreen();
                this.m_trackBarBrightnessBlue.Value = param.BrightnessBlue();
                this.m_trackBarSaturation.Value = param.Saturation();
                this.m_trackBarHUE.Value = param.Hue();
                this.m_trackBarEdgeDetectionLowerThreshold.Value = param.EdgeDetectionLowerThreshold();
                this.m_chkEdgeDetectionActivate.Checked = param.EdgeDetectionActive();
                this.m_chkEdgeDetectionL2Gradient.Checked = param.EdgeDetectionL2Gradient();
                int false_color = param.FalseColor();
                // Out-of-range palette numbers fall back to item 0 (None). With three items, 2
                // selects Hot, while 5 or -1 selects None.
                this.m_icbFalseColor.SelectedIndex = false_color >= 0 && false_color < this.m_icbFalseColor.Items.Count ? false_color : 0;
            }
            // The threshold and L2 gradient controls are enabled only while edge detection is
            // checked, following the check box whether it was set from param or left unchanged.
            this.m_trackBarEdgeDetectionLowerThreshold.Enabled = this.m_chkEdgeDetectionActivate.Checked;
            this.m_chkEdgeDetectionL2Gradient.Enabled = this.m_chkEdgeDetectionActivate.Checked;

            this.m_maximized_height_standard = this.m_gpStandard.Height;
            // A mono camera gets 0 for both colour group heights, so the colour group takes no
            // room.
            this.m_maximized_height_color = this.m_color_camera ? this.m_gpColor.Height : 0;
            this.m_maximized_height_white_balance = this.m_gpWhiteBalance.Height;
            // The false colour group is the opposite: full height for a mono camera and 0 for a
            // colour camera.
            this.m_maximized_height_false_color = this.m_color_camera ? 0 : this.m_gpFalseColor.Height;
            this.m_maximized_height_edge_detection = this.m_gpEdgeDetection.Height;
            // 25 is the collapsed height of each group that is shown.
            this.m_minimized_height_standard = 25;
            this.m_minimized_height_color = this.m_color_camera ? 25 : 0;
            // The white balance group collapses to 0 when m_showWhiteBalance is false. Its
            // expanded height is always the group's own height.
            this.m_minimized_height_white_balance = this.m_showWhiteBalance ? 25 : 0;
            this.m_minimized_height_false_color = this.m_color_camera ? 0 : 25;
            this.m_minimized_height_edge_detection = 25;
            // Only one of the colour and false colour groups is ever visible, and which one
            // depends on m_color_camera.
            this.m_gpColor.Visible = this.m_color_camera;
            this.m_gpFalseColor.Visible = !this.m_color_camera;
            this.ReposControls();
        }
    }
}
