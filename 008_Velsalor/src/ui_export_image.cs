/*
 * Builds a modal WinForms dialog that collects image export settings: a target folder and file
 * name, an image format, colour or greyscale, an overlay flag, and a range (current, all, or every
 * Nth image). The caller passes the image count and flags that choose which optional groups
 * appear, then InitializeControls localizes the text, fills the format list, caps the step spinner
 * and stacks the visible groups vertically before sizing the window to fit. The caller can preset
 * values through the setter overloads, show the dialog, and read the choices back through the
 * matching getter overloads once it closes with OK. OK is re-evaluated whenever the name, folder
 * or format changes. Picking the 8-bit greyscale BMP format forces greyscale, clears the overlay
 * and locks both of those groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Velsalor.DotNet.WinForm;
using Velsalor.Application;
using Velsalor.Imaging;
using Velsalor.Resource;

namespace Velsalor
{
    /// <summary>
    /// Each setting has a pair of overloads with the same name: the parameterless one reads the
    /// control and the one with an argument writes it.
    /// </summary>
    public class ui_export_image : Form
    {
        #region Constructors

        /// <summary>
        /// nof_images only sets the upper bound of the every-X spinner, and the three show flags
        /// decide which optional groups are laid out or hidden. logger may be null because every
        /// log helper checks it first. If building the controls throws, the base form is disposed
        /// and the original exception is rethrown with its stack trace intact.
        /// </summary>
        public ui_export_image(int nof_images, string title, bool show_type, bool show_options, bool show_range, Application.Logging logger)
        {
            this.m_nof_images = nof_images;
            this.m_title = title;
            this.m_show_type = show_type;
            this.m_show_options = show_options;
            this.m_show_range = show_range;
            this.m_logger = logger;

            try
            {
                InitializeComponent();
                InitializeControls();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        #endregion Constructors

        #region Destructor

        /// <summary>
        /// When disposing, the component container is released first, and the finally block makes
        /// sure the base form is disposed even if that throws. The null check covers the case where
        /// no container was ever created. On the finalizer path only the base class runs.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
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

        #endregion Destructor

        #region Private helper functions

        private void ActivateButtonOK()
        {
            // OK is enabled only when all three hold: a format is selected, the path label is
            // non-empty and a name has been typed. It runs from the name, folder and format
            // handlers, so a setter that does not raise one of those events leaves the button
            // state as it was.
            if (m_listViewImageFormat.SelectedIndex != -1 && m_lbPath.Text.Length > 0 && m_tbName.Text.Length > 0) m_btnOK.Enabled = true;
            else m_btnOK.Enabled = false;
        }

        private void InitializeControls()
        {
            // Set the Title of the image export window
            if (m_title != null && m_title.Length > 0) this.Text = m_title;
            else this.Text = Localization.GetString("RSTR_EXPORT_IMAGE_TITLE", "Export Image");

            // Localize the buttons
            m_btnCancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");
            m_btnOK.Text = Localization.GetString("RSTR_OK", "Ok");
            m_btnBrowseExportPath.Text = Localization.GetString("RSTR_EXPORT_SELECT", "Select");

            // Localize the groups
            m_gpLocation.Text = Localization.GetString("RSTR_EXPORT_IMAGE_LOCATION", "Location");
            m_lbExportName.Text = Localization.GetString("RSTR_EXPORT_IMAGE_NAME", "Name");
            m_lbExportPath.Text = Localization.GetString("RSTR_EXPORT_IMAGE_PATH", "Path");
            m_gpImageFormat.Text = Localization.GetString("RSTR_EXPORT_IMAGE_FORMAT", "Image Format");
            m_gpImageType.Text = Localization.GetString("RSTR_EXPORT_IMAGE_TYPE", "Image Type");
            m_rbColor.Text = Localization.GetString("RSTR_EXPORT_IMAGE_COLOR", "Color");
            m_rbGreyscale.Text = Localization.GetString("RSTR_EXPORT_IMAGE_GREYSCALE", "Greyscale");
            m_gpOptions.Text = Localization.GetString("RSTR_EXPORT_IMAGE_OPTIONS", "Options");
            m_cbOverlay.Text = Localization.GetString("RSTR_EXPORT_IMAGE_OVERLAY", "Overlay");
            m_gpRange.Text = Localization.GetString("RSTR_EXPORT_IMAGE_RANGE", "Range");
            m_rbRangeCurrent.Text = Localization.GetString("RSTR_EXPORT_IMAGE_CURRENT", "Current");
            m_rbRangeALL.Text = Localization.GetString("RSTR_EXPORT_IMAGE_ALL", "All");
            m_rbRangeEveryX.Text = Localization.GetString("RSTR_EXPORT_IMAGE_EVERY_X", "Every");

            // Init the image formats
            m_listViewImageFormat.Items.Add(new DotNet.WinForm.ListViewItem(Localization.GetString("RSTR_EXPORT_IMAGE_FORMAT_BMP", "Bitmap (BMP)"), (short)Imaging.ImageFormat.BMP));
            m_listViewImageFormat.Items.Add(new DotNet.WinForm.ListViewItem(Localization.GetString("RSTR_EXPORT_IMAGE_FORMAT_BMP_8BIT_GREYSCALE", "Bitmap (BMP 8-Bit Greyscale)"), (short)Imaging.ImageFormat.BMP_8Bit));
            m_listViewImageFormat.Items.Add(new DotNet.WinForm.ListViewItem(Localization.GetString("RSTR_EXPORT_IMAGE_FORMAT_PNG", "Portable Network Graphics (PNG)"), (short)Imaging.ImageFormat.PNG));
            m_listViewImageFormat.Items.Add(new DotNet.WinForm.ListViewItem(Localization.GetString("RSTR_EXPORT_IMAGE_FORMAT_GIF", "Graphics Interchange Format (GIF)"), (short)Imaging.ImageFormat.GIF));
            m_listViewImageFormat.Items.Add(new DotNet.WinForm.ListViewItem(Localization.GetString("RSTR_EXPORT_IMAGE_FORMAT_JPG", "Joint Photographic Expert Group (JPG)"), (short)Imaging.ImageFormat.JPG));


            // Max value of the spin control is: nr of images devided by 4 (quarter) is at least 1
            m_spEveryX.Properties.MaxValue = (decimal)(Math.Max(m_nof_images/4, 1));  

            // Reposition the Dialog groups
            Point updatedPoint;
            // posY holds the top of the next group and grows by each visible group's height plus a
            // 6 pixel gap. With the designer sizes and every group shown, the location group sits
            // at 5 and formats at 139 (5+128+6). Image type follows at 273 (139+128+6), options at
            // 351 (273+72+6) and range at 404 (351+47+6), leaving posY at 507.
            uint posY = 0;
            updatedPoint = m_gpLocation.Location;
            updatedPoint.Y = 5;
            m_gpLocation.Location = updatedPoint;
            posY = (uint)(m_gpLocation.Size.Height + 11);

            updatedPoint = m_gpImageFormat.Location;
            updatedPoint.Y = (int)posY;
            m_gpImageFormat.Location = updatedPoint;
            posY = (uint)m_gpImageFormat.Size.Height + posY + 6;

            if (m_show_type == true)
            {
                updatedPoint = m_gpImageType.Location;
                updatedPoint.Y = (int)posY;
                m_gpImageType.Location = updatedPoint;
                posY = (uint)m_gpImageType.Size.Height + posY + 6;
            }
            else
            {
                // A hidden group is also disabled, and posY is not advanced, so the groups below
                // it move up into its place.
                m_gpImageType.Enabled = false; 
                m_gpImageType.Visible = false; 
            }

            if (m_show_options == true)
            {
                updatedPoint = m_gpOptions.Location;
                updatedPoint.Y = (int)posY;
                m_gpOptions.Location = updatedPoint;
                posY = (uint)m_gpOptions.Size.Height + posY + 6;
            }
            else
            {
                m_gpOptions.Enabled = false;
                m_gpOptions.Visible = false;
            }

            if (m_show_range == true)
            {
                updatedPoint = m_gpRange.Location;
                updatedPoint.Y = (int)posY;
                m_gpRange.Location = updatedPoint;
                posY = (uint)m_gpRange.Size.Height + posY + 6;
            }
            else
            {
                m_gpRange.Enabled = false;
                m_gpRange.Visible = false;
            }

            // change the size of the dialog
            Size updatedSize = this.Size;
            // The window height is posY plus 74 pixels below the last group, so it is 581 when all
            // groups are shown. The OK and Cancel buttons are anchored bottom-right and follow the
            // resize. The width is fixed at 420.
            updatedSize.Height = (int)(posY + 52 + 22);
            updatedSize.Width = 420;
            this.Size = updatedSize;
        }

        /// <summary>
        /// Each log helper forwards to the logger only when one was given, and otherwise drops the
        /// message.
        /// </summary>
        private void LogMessageDebug(string message)
        {
            if (m_logger != null) m_logger.LogMessageDebug(message);
        }
        private void LogMessageInfo(string message)
        {
            if (m_logger != null) m_logger.LogMessageInfo(message);
        }
        private void LogMessageWarning(string message)
        {
            if (m_logger != null) m_logger.LogMessageWarning(message);
        }
        private void LogMessageError(string message)
        {
            if (m_logger != null) m_logger.LogMessageError(message);
        }
        private void LogMessageCritical(string message)
        {
            if (m_logger != null) m_logger.LogMessageCritical(message);
        }

        #endregion Private helper functions

        #region Public member functions

        /// <summary>
        /// Returns false when neither radio button is checked, which is how the designer leaves
        /// them.
        /// </summary>
        public bool Color()
        {
            return m_rbColor.Checked;
        }

        /// <summary>
        /// Both radio buttons are set explicitly so the pair stays consistent even when neither was
        /// checked before.
        /// </summary>
        public void Color(bool color)
        {
            m_rbColor.Checked = color;
            m_rbGreyscale.Checked = !color;
        }

        public String ExportPath()
        {
            return m_lbPath.Text;
        }

        /// <summary>
        /// A path that fails PathValidation.IsValid clears the label, and ActivateButtonOK then
        /// treats the empty label as no folder chosen. This setter does not re-evaluate the OK
        /// button itself.
        /// </summary>
        public void ExportPath(String path)
        {          
            if (PathValidation.IsValid(path)) m_lbPath.Text = path;
            else m_lbPath.Text = "";
        }

        /// <summary>
        /// There is no setter for the name, so it always comes from typing, and its characters are
        /// filtered by the KeyPress handler.
        /// </summary>
        public string ExportName()
        {
            return m_tbName.Text;
        }

        /// <summary>
        /// Falls back to BMP when nothing is selected. Otherwise the selected item's stored short
        /// value is cast back to the enum.
        /// </summary>
        public ImageFormat ImageFormat()
        {
            ImageFormat format = Imaging.ImageFormat.BMP;

            if (m_listViewImageFormat.SelectedIndex != -1)
            {
                format = (Imaging.ImageFormat)((DotNet.WinForm.ListViewItem)m_listViewImageFormat.SelectedItem).Value();
            }
            
            return format;
        }

        /// <summary>
        /// Selects the first list item whose stored value equals the format. If no item matches,
        /// the current selection is left unchanged.
        /// </summary>
        public void ImageFormat(ImageFormat format)
        {
            for (int i = 0; i < m_listViewImageFormat.Items.Count; i++)
            {
                if ((short)((DotNet.WinForm.ListViewItem)m_listViewImageFormat.Items[i]).Value() == (short)format)
                {
                    m_listViewImageFormat.SelectedIndex = i;
                    break;
                }
            }
        }

        public bool Overlay()
        {
            return m_cbOverlay.Checked;
        }

        public void Overlay(bool overlay)
        {
            m_cbOverlay.Checked = overlay;
        }

        /// <summary>
        /// When no range radio button is checked, the result is the enum's default (zero) value
        /// from new ImageRange().
        /// </summary>
        public ImageRange Range()
        {
            ImageRange range = new ImageRange();
            if (m_rbRangeCurrent.Checked == true) range = ImageRange.Current;
            else if (m_rbRangeALL.Checked == true) range = ImageRange.All;
            else if (m_rbRangeEveryX.Checked == true) range = ImageRange.EveryX;
            return range;
        }

        /// <summary>
        /// A value that matches none of the three cases leaves all of the radio buttons as they
        /// were.
        /// </summary>
        public void Range(ImageRange range )
        {
            
            switch (range)
            {
                case ImageRange.Current:
                    m_rbRangeCurrent.Checked = true;
                    m_rbRangeALL.Checked = false;
                    m_rbRangeEveryX.Checked = false;
                    break;
                case ImageRange.All:
                    m_rbRangeCurrent.Checked = false;
                    m_rbRangeALL.Checked = true;
                    m_rbRangeEveryX.Checked = false;
                    break;
                case ImageRange.EveryX:
                    m_rbRangeCurrent.Checked = false;
                    m_rbRangeALL.Checked = false;
                    m_rbRangeEveryX.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// The spinner uses a whole-number mask with IsFloatValue off, so converting its decimal
        /// value to int gives the step directly.
        /// </summary>
        public int RangeStepWidth()
        {
            return System.Convert.ToInt32(m_spEveryX.Value);
        }

        /// <summary>
        /// Clamps the step into the spinner's bounds. The designer sets the minimum to 1, and
        /// InitializeControls sets the maximum to nof_images/4 (integer division, never below 1).
        /// With 40 images the maximum is 10, so 25 becomes 10 and 0 becomes 1. With 3 images 3/4 is
        /// 0, which is raised to a maximum of 1.
        /// </summary>
        public void RangeStepWidth(int step_width)
        {
            if (step_width <= m_spEveryX.Properties.MinValue) m_spEveryX.Value = m_spEveryX.Properties.MinValue;
            else if (step_width >= m_spEveryX.Properties.MaxValue) m_spEveryX.Value = m_spEveryX.Properties.MaxValue;
            else m_spEveryX.Value = System.Convert.ToDecimal(step_width);
        }

        #endregion Public member functions

        #region Event functions

        /// <summary>
        /// Setting DialogResult before Close makes ShowDialog return OK. Cancel needs no handler
        /// because its button carries DialogResult.Cancel and is the form's CancelButton.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The folder picked here goes straight into the label without the PathValidation check
        /// that the ExportPath setter applies. Cancelling the picker leaves the path unchanged.
        /// </summary>
        private void m_btnBrowseExportPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            if (folder.ShowDialog() == DialogResult.OK)
            {
                m_lbPath.Text = folder.SelectedPath;
                ActivateButtonOK();
            }
        }

        /// <summary>
        /// All three range radio buttons share this handler, and the step spinner is enabled only
        /// while every-X is checked. If none is checked, the spinner's Enabled state is left as it
        /// was.
        /// </summary>
        private void m_rbRange_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rbRangeCurrent.Checked == true) m_spEveryX.Enabled = false;
            else if (m_rbRangeALL.Checked == true) m_spEveryX.Enabled = false;
            else if (m_rbRangeEveryX.Checked == true) m_spEveryX.Enabled = true;
        }

        private void m_tbName_TextChanged(object sender, EventArgs e)
        {
            ActivateButtonOK();
        }

        private void m_tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character is run through the name check, and rejected characters are
            // swallowed before they reach the text box.
            if (VelsalorHelper.CheckDirectoryName(e.KeyChar.ToString()) == false)  
            { 
                e.Handled = true; 
            } 
        }

        /// <summary>
        /// The 8-bit BMP entry allows only greyscale without overlay, so those values are forced
        /// and their groups locked. Any other format only unlocks the groups and keeps the earlier
        /// choices. Only Enabled is changed here, so a group hidden at construction stays
        /// invisible.
        /// </summary>
        private void m_listViewImageFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ImageFormat() == Imaging.ImageFormat.BMP_8Bit)
            {
                m_rbGreyscale.Checked = true;
                m_cbOverlay.Checked = false;
                m_gpImageType.Enabled = false;
                m_gpOptions.Enabled = false;
            }
            else
            {
                m_gpImageType.Enabled = true;
                m_gpOptions.Enabled = true;
            }
            ActivateButtonOK();
        }

        #endregion Event functions

        #region Private data members

        /// <summary>
        /// Starts disabled in the designer and is enabled only by ActivateButtonOK.
        /// </summary>
        Button m_btnOK;

        private GroupControl                m_gpLocation;
        private GroupControl                m_gpImageFormat;
        private GroupControl                m_gpImageType;
        private GroupControl                m_gpRange;
        private Label                       m_lbExportName;
        private TextBox                     m_tbName;
        private Label                       m_lbExportPath;
        private Label                       m_lbPath;
        private Button                      m_btnBrowseExportPath;
        private RadioButton                 m_rbColor;
        private RadioButton                 m_rbGreyscale;
        private RadioButton                 m_rbRangeEveryX;
        private RadioButton                 m_rbRangeALL;
        private RadioButton                 m_rbRangeCurrent;
        private GroupControl                m_gpOptions;
        private CheckBox                    m_cbOverlay;
        private SpinEdit                    m_spEveryX;
        private Button                      m_btnCancel;
        private ListBoxControl              m_listViewImageFormat;

        /// <summary>
        /// Read only when setting the maximum of the every-X spinner.
        /// </summary>
        int m_nof_images;
        String m_title;
        bool m_show_type;
        bool m_show_options;
        bool m_show_range;
        Application.Logging m_logger;

        /// <summary>
        /// Released in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components;
        
        #endregion Private data members

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_gpLocation = new DevExpress.XtraEditors.GroupControl();
            this.m_lbExportName = new System.Windows.Forms.Label();
            this.m_tbName = new System.Windows.Forms.TextBox();
            this.m_lbExportPath = new System.Windows.Forms.Label();
            this.m_lbPath = new System.Windows.Forms.Label();
            this.m_btnBrowseExportPath = new System.Windows.Forms.Button();
            this.m_gpImageFormat = new DevExpress.XtraEditors.GroupControl();
            this.m_listViewImageFormat = new DevExpress.XtraEditors.ListBoxControl();
            this.m_gpImageType = new DevExpress.XtraEditors.GroupControl();
            this.m_rbGreyscale = new System.Windows.Forms.RadioButton();
            this.m_rbColor = new System.Windows.Forms.RadioButton();
            this.m_gpRange = new DevExpress.XtraEditors.GroupControl();
            this.m_spEveryX = new DevExpress.XtraEditors.SpinEdit();
            this.m_rbRangeEveryX = new System.Windows.Forms.RadioButton();
            this.m_rbRangeALL = new System.Windows.Forms.RadioButton();
            this.m_rbRangeCurrent = new System.Windows.Forms.RadioButton();
            this.m_gpOptions = new DevExpress.XtraEditors.GroupControl();
            this.m_cbOverlay = new System.Windows.Forms.CheckBox();

            ((System.ComponentModel.ISupportInitialize)(this.m_gpLocation)).BeginInit();
            this.m_gpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpImageFormat)).BeginInit();
            this.m_gpImageFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listViewImageFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpImageType)).BeginInit();
            this.m_gpImageType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpRange)).BeginInit();
            this.m_gpRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spEveryX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpOptions)).BeginInit();
            this.m_gpOptions.SuspendLayout();
            this.SuspendLayout();

            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.m_btnOK.Enabled = false;
            this.m_btnOK.Location = new System.Drawing.Point(236, 506);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 0;
            this.m_btnOK.Text = "%OK%";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(317, 506);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_gpLocation
            // 
            this.m_gpLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpLocation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_gpLocation.Controls.Add(this.m_lbExportName);
            this.m_gpLocation.Controls.Add(this.m_tbName);
            this.m_gpLocation.Controls.Add(this.m_lbExportPath);
            this.m_gpLocation.Controls.Add(this.m_lbPath);
            this.m_gpLocation.Controls.Add(this.m_btnBrowseExportPath);
            this.m_gpLocation.Location = new System.Drawing.Point(5, 5);
            this.m_gpLocation.Name = "m_gpLocation";
            this.m_gpLocation.Size = new System.Drawing.Size(394, 128);
            this.m_gpLocation.TabIndex = 2;
            this.m_gpLocation.Text = "%LOCATION%";
            // 
            // m_lbExportName
            // 
            this.m_lbExportName.AutoSize = true;
            this.m_lbExportName.Location = new System.Drawing.Point(7, 31);
            this.m_lbExportName.Name = "m_lbExportName";
            this.m_lbExportName.Size = new System.Drawing.Size(104, 13);
            this.m_lbExportName.TabIndex = 17;
            this.m_lbExportName.Text = "%EXPORT_NAME%";
            // 
            // m_tbName
            // 
            this.m_tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbName.Location = new System.Drawing.Point(8, 47);
            this.m_tbName.Name = "m_tbName";
            this.m_tbName.Size = new System.Drawing.Size(381, 20);
            this.m_tbName.TabIndex = 18;
            this.m_tbName.TextChanged += new System.EventHandler(this.m_tbName_TextChanged);
            this.m_tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbName_KeyPress);
            // 
            // m_lbExportPath
            // 
            this.m_lbExportPath.AutoSize = true;
            this.m_lbExportPath.Location = new System.Drawing.Point(6, 81);
            this.m_lbExportPath.Name = "m_lbExportPath";
            this.m_lbExportPath.Size = new System.Drawing.Size(102, 13);
            this.m_lbExportPath.TabIndex = 16;
            this.m_lbExportPath.Text = "%EXPORT_PATH%";
            // 
            // m_lbPath
            // 
            this.m_lbPath.Location = new System.Drawing.Point(6, 99);
            this.m_lbPath.Name = "m_lbPath";
            this.m_lbPath.Size = new System.Drawing.Size(302, 17);
            this.m_lbPath.TabIndex = 19;
            this.m_lbPath.Text = "PATH";
            // 
            // m_btnBrowseExportPath
            // 
            this.m_btnBrowseExportPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnBrowseExportPath.Location = new System.Drawing.Point(314, 94);
            this.m_btnBrowseExportPath.Name = "m_btnBrowseExportPath";
            this.m_btnBrowseExportPath.Size = new System.Drawing.Size(75, 23);
            this.m_btnBrowseExportPath.TabIndex = 15;
            this.m_btnBrowseExportPath.Text = "%SELECT%";
            this.m_btnBrowseExportPath.UseVisualStyleBackColor = true;
            this.m_btnBrowseExportPath.Click += new System.EventHandler(this.m_btnBrowseExportPath_Click);
            // 
            // m_gpImageFormat
            // 
            this.m_gpImageFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpImageFormat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_gpImageFormat.Controls.Add(this.m_listViewImageFormat);
            this.m_gpImageFormat.Location = new System.Drawing.Point(5, 139);
            this.m_gpImageFormat.Name = "m_gpImageFormat";
            this.m_gpImageFormat.Size = new System.Drawing.Size(394, 128);
            this.m_gpImageFormat.TabIndex = 3;
            this.m_gpImageFormat.Text = "%IMAGE_FORMAT%";
            // 
            // m_listViewImageFormat
            // 
            this.m_listViewImageFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listViewImageFormat.Location = new System.Drawing.Point(5, 24);
            this.m_listViewImageFormat.Name = "m_listViewImageFormat";
            this.m_listViewImageFormat.Size = new System.Drawing.Size(382, 99);
            this.m_listViewImageFormat.TabIndex = 5;
            this.m_listViewImageFormat.SelectedIndexChanged += new System.EventHandler(this.m_listViewImageFormat_SelectedIndexChanged);
            // 
            // m_gpImageType
            // 
            this.m_gpImageType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpImageType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_gpImageType.Controls.Add(this.m_rbGreyscale);
            this.m_gpImageType.Controls.Add(this.m_rbColor);
            this.m_gpImageType.Location = new System.Drawing.Point(5, 273);
            this.m_gpImageType.Name = "m_gpImageType";
            this.m_gpImageType.Size = new System.Drawing.Size(394, 72);
            this.m_gpImageType.TabIndex = 4;
            this.m_gpImageType.Text = "%IMAGE_TYPE%";
            // 
            // m_rbGreyscale
            // 
            this.m_rbGreyscale.AutoSize = true;
            this.m_rbGreyscale.Location = new System.Drawing.Point(7, 47);
            this.m_rbGreyscale.Name = "m_rbGreyscale";
            this.m_rbGreyscale.Size = new System.Drawing.Size(105, 17);
            this.m_rbGreyscale.TabIndex = 1;
            this.m_rbGreyscale.TabStop = true;
            this.m_rbGreyscale.Text = "%GREYSCALE%";
            this.m_rbGreyscale.UseVisualStyleBackColor = true;
            // 
            // m_rbColor
            // 
            this.m_rbColor.AutoSize = true;
            this.m_rbColor.Location = new System.Drawing.Point(7, 24);
            this.m_rbColor.Name = "m_rbColor";
            this.m_rbColor.Size = new System.Drawing.Size(78, 17);
            this.m_rbColor.TabIndex = 0;
            this.m_rbColor.TabStop = true;
            this.m_rbColor.Text = "%COLOR%";
            this.m_rbColor.UseVisualStyleBackColor = true;
            // 
            // m_gpRange
            // 
            this.m_gpRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpRange.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_gpRange.Controls.Add(this.m_spEveryX);
            this.m_gpRange.Controls.Add(this.m_rbRangeEveryX);
            this.m_gpRange.Controls.Add(this.m_rbRangeALL);
            this.m_gpRange.Controls.Add(this.m_rbRangeCurrent);
            this.m_gpRange.Location = new System.Drawing.Point(5, 404);
            this.m_gpRange.Name = "m_gpRange";
            this.m_gpRange.Size = new System.Drawing.Size(394, 97);
            this.m_gpRange.TabIndex = 4;
            this.m_gpRange.Text = "%RANGE%";
            // 
            // m_spEveryX
            // 
            this.m_spEveryX.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_spEveryX.Location = new System.Drawing.Point(90, 69);
            this.m_spEveryX.Name = "m_spEveryX";
            this.m_spEveryX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_spEveryX.Properties.IsFloatValue = false;
            this.m_spEveryX.Properties.Mask.EditMask = "N00";
            this.m_spEveryX.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.m_spEveryX.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spEveryX.Size = new System.Drawing.Size(56, 20);
            this.m_spEveryX.TabIndex = 4;
            // 
            // m_rbRangeEveryX
            // 
            this.m_rbRangeEveryX.AutoSize = true;
            this.m_rbRangeEveryX.Location = new System.Drawing.Point(7, 70);
            this.m_rbRangeEveryX.Name = "m_rbRangeEveryX";
            this.m_rbRangeEveryX.Size = new System.Drawing.Size(77, 17);
            this.m_rbRangeEveryX.TabIndex = 3;
            this.m_rbRangeEveryX.TabStop = true;
            this.m_rbRangeEveryX.Text = "%EVERY%";
            this.m_rbRangeEveryX.UseVisualStyleBackColor = true;
            this.m_rbRangeEveryX.CheckedChanged += new System.EventHandler(this.m_rbRange_CheckedChanged);
            // 
            // m_rbRangeALL
            // 
            this.m_rbRangeALL.AutoSize = true;
            this.m_rbRangeALL.Location = new System.Drawing.Point(7, 47);
            this.m_rbRangeALL.Name = "m_rbRangeALL";
            this.m_rbRangeALL.Size = new System.Drawing.Size(60, 17);
            this.m_rbRangeALL.TabIndex = 2;
            this.m_rbRangeALL.TabStop = true;
            this.m_rbRangeALL.Text = "%ALL%";
            this.m_rbRangeALL.UseVisualStyleBackColor = true;
            this.m_rbRangeALL.CheckedChanged += new System.EventHandler(this.m_rbRange_CheckedChanged);
            // 
            // m_rbRangeCurrent
            // 
            this.m_rbRangeCurrent.AutoSize = true;
            this.m_rbRangeCurrent.Location = new System.Drawing.Point(7, 24);
            this.m_rbRangeCurrent.Name = "m_rbRangeCurrent";
            this.m_rbRangeCurrent.Size = new System.Drawing.Size(94, 17);
            this.m_rbRangeCurrent.TabIndex = 1;
            this.m_rbRangeCurrent.TabStop = true;
            this.m_rbRangeCurrent.Text = "%CURRENT%";
            this.m_rbRangeCurrent.UseVisualStyleBackColor = true;
            this.m_rbRangeCurrent.CheckedChanged += new System.EventHandler(this.m_rbRange_CheckedChanged);
            // 
            // m_gpOptions
            // 
            this.m_gpOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_gpOptions.Controls.Add(this.m_cbOverlay);
            this.m_gpOptions.Location = new System.Drawing.Point(5, 351);
            this.m_gpOptions.Name = "m_gpOptions";
            this.m_gpOptions.Size = new System.Drawing.Size(394, 47);
            this.m_gpOptions.TabIndex = 16;
            this.m_gpOptions.Text = "%OPTIONS%";
            // 
            // m_cbOverlay
            // 
            this.m_cbOverlay.AutoSize = true;
            this.m_cbOverlay.Location = new System.Drawing.Point(9, 24);
            this.m_cbOverlay.Name = "m_cbOverlay";
            this.m_cbOverlay.Size = new System.Drawing.Size(92, 17);
            this.m_cbOverlay.TabIndex = 10;
            this.m_cbOverlay.Text = "%OVERLAY%";
            this.m_cbOverlay.UseVisualStyleBackColor = true;
            // 
            // ui_export_image
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(404, 541);
            this.ControlBox = false;
            this.Controls.Add(this.m_gpOptions);
            this.Controls.Add(this.m_gpRange);
            this.Controls.Add(this.m_gpImageType);
            this.Controls.Add(this.m_gpImageFormat);
            this.Controls.Add(this.m_gpLocation);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ui_export_image";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%EXPORT_IMAGE%";
            ((System.ComponentModel.ISupportInitialize)(this.m_gpLocation)).EndInit();
            this.m_gpLocation.ResumeLayout(false);
            this.m_gpLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpImageFormat)).EndInit();
            this.m_gpImageFormat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_listViewImageFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpImageType)).EndInit();
            this.m_gpImageType.ResumeLayout(false);
            this.m_gpImageType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpRange)).EndInit();
            this.m_gpRange.ResumeLayout(false);
            this.m_gpRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spEveryX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpOptions)).EndInit();
            this.m_gpOptions.ResumeLayout(false);
            this.m_gpOptions.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

    }
}
