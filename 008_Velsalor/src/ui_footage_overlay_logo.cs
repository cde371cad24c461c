/*
 * Edits a logo overlay's name, position and image in a dialog whose controls are built in code
 * with ui_footage_overlay_layout helpers. The constructor builds the controls, then fills them
 * from the given overlay, which is null for a new logo. The dialog owns one Bitmap, m_image, shown
 * in the preview; SetImage replaces and disposes it, and Dispose frees it at the end. EnableOk
 * runs after every name or image change. The caller reads the Get functions after OK, before
 * disposing the dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Velsalor.Resource;
using Velsalor.Project;

namespace Velsalor
{
    /// <summary>
    /// The logo overlay dialog: name, position and the logo's image file of a new logo overlay
    /// (null) or of an existing one, read back by the footage tab through the Get functions after
    /// OK. OK needs a name and an image.
    /// </summary>
    public partial class ui_footage_overlay_logo : Form
    {
        /// <summary>
        /// Null for a new logo; otherwise it is passed to NameAndPosition and its image is copied.
        /// </summary>
        private OverlayLogo m_overlay;
        /// <summary>
        /// Owned by the dialog and disposed when it is replaced or when the dialog is disposed.
        /// </summary>
        private Bitmap m_image;

        private TableLayoutPanel m_table;
        private Label m_lbName;
        private Label m_lbPositionX;
        private Label m_lbPositionY;
        private Label m_lbImage;
        private TextBox m_tbName;
        private TextBox m_tbPositionX;
        private TextBox m_tbPositionY;
        private Button m_btnImage;
        private PictureBox m_pbPreview;
        private Button m_btnOk;
        private Button m_btnCancel;

        #region Constructor

        public ui_footage_overlay_logo(OverlayLogo overlay)
        {
            m_overlay = overlay;
            InitializeComponent();
            // Must run after InitializeComponent, because it sets texts on the controls created
            // there.
            InitializeControls();
        }

        #endregion

        #region Methods

        private void InitializeComponent()
        {
            m_table = new TableLayoutPanel();
            m_lbName = new Label();
            m_lbPositionX = new Label();
            m_lbPositionY = new Label();
            m_lbImage = new Label();
            m_tbName = new TextBox();
            m_tbPositionX = new TextBox();
            m_tbPositionY = new TextBox();
            m_btnImage = new Button();
            m_pbPreview = new PictureBox();
            m_btnOk = new Button();
            m_btnCancel = new Button();
            SuspendLayout();

            ui_footage_overlay_layout.Table(m_table, 124, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                new Label[] { m_lbName, m_lbPositionX, m_lbPositionY, m_lbImage },
                new Control[] { m_tbName, m_tbPositionX, m_tbPositionY, m_btnImage });
            m_tbName.Name = "m_tbName";
            m_tbName.TextChanged += new EventHandler(m_tbName_TextChanged);
            m_tbPositionX.Name = "m_tbPositionX";
            m_tbPositionY.Name = "m_tbPositionY";
            m_btnImage.Name = "m_btnImage";
            m_btnImage.Click += new EventHandler(m_btnImage_Click);

            m_pbPreview.Location = new Point(12, 142);
            m_pbPreview.Size = new Size(328, 100);
            m_pbPreview.SizeMode = PictureBoxSizeMode.Zoom;
            m_pbPreview.BorderStyle = BorderStyle.FixedSingle;

            ui_footage_overlay_layout.Dialog(this, "ui_footage_overlay_logo", 289, m_btnOk, new EventHandler(m_btnOk_Click), m_btnCancel, m_table, m_pbPreview);
            ResumeLayout(false);
        }

        private void InitializeControls()
        {
            Text = Localization.GetString("RSTR_UI_OVERLAY_LOGO_TITLE", "Overlay Logo");
            m_lbImage.Text = Localization.GetString("RSTR_OVERLAY_LOGO_IMAGE", "Image") + ":";
            m_btnImage.Text = Localization.GetString("RSTR_OVERLAY_LOGO_OPEN", "Open...");
            ui_footage_overlay_layout.NameAndPosition(m_lbName, m_lbPositionX, m_lbPositionY, m_btnOk, m_btnCancel,
                m_tbName, m_tbPositionX, m_tbPositionY, m_overlay);
            if (m_overlay != null && m_overlay.Image() != null)
                SetImage(new Bitmap(m_overlay.Image()));
            // Runs even without an image, so OK starts disabled for a new overlay.
            EnableOk();
        }

        /// <summary>The logo's image: a copy of the file's image, kept by the dialog.</summary>
        public void SetImage(Bitmap image)
        {
            if (m_image != null)
                m_image.Dispose();
            m_image = image;
            // The preview holds the same object as m_image, not a copy.
            m_pbPreview.Image = m_image;
            EnableOk();
        }

        /// <summary>Loads the logo from an image file; false when the file is no image.</summary>
        public bool LoadImage(string path)
        {
            try
            {
                // FromFile keeps the file locked until the image is disposed, so the kept image is
                // a copy and the loaded one is released by the using.
                using (Image loaded = System.Drawing.Image.FromFile(path))
                    SetImage(new Bitmap(loaded));
                return true;
            }
            catch (Exception)
            {
                // Any failure, such as a missing file or an unreadable format, leaves the previous
                // image in place.
                return false;
            }
        }

        private void EnableOk()
        {
            // A name such as "Logo" with no image still leaves OK disabled, and so does an image
            // with an empty name.
            m_btnOk.Enabled = m_tbName.Text.Length > 0 && m_image != null;
        }

        #endregion

        #region Get Dialog Data

        public string GetName() { return m_tbName.Text; }
        public int GetPositionX() { return ui_footage_overlay_layout.ToPosition(m_tbPositionX.Text); }
        public int GetPositionY() { return ui_footage_overlay_layout.ToPosition(m_tbPositionY.Text); }
        /// <summary>
        /// Returns the dialog's own bitmap, which Dispose frees, so the caller must use or copy it
        /// first.
        /// </summary>
        public Bitmap GetImage() { return m_image; }

        #endregion

        #region Eventhandler

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void m_btnImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Images|*.bmp;*.png;*.jpg;*.jpeg;*.gif|All files|*.*";
                // A cancelled file dialog shows no message; only a failed load does.
                if (dlg.ShowDialog() == DialogResult.OK && !LoadImage(dlg.FileName))
                {
                    MessageBox.Show(Localization.GetString("RSTR_OVERLAY_LOGO_NO_IMAGE", "The file is no image."), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void m_tbName_TextChanged(object sender, EventArgs e)
        {
            EnableOk();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The overlay keeps its own copy (OverlayLogo.Image copies), so the dialog's goes.
                m_pbPreview.Image = null;
                if (m_image != null)
                    m_image.Dispose();
                m_image = null;
            }
            base.Dispose(disposing);
        }
    }
}
