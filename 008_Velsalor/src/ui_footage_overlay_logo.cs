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
        private OverlayLogo m_overlay;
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

            m_table.ColumnCount = 2;
            m_table.ColumnStyles.Add(new ColumnStyle());
            m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_table.Location = new Point(12, 12);
            m_table.Size = new Size(328, 124);
            m_table.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Label[] labels = { m_lbName, m_lbPositionX, m_lbPositionY, m_lbImage };
            Control[] fields = { m_tbName, m_tbPositionX, m_tbPositionY, m_btnImage };
            m_table.RowCount = labels.Length;
            for (int row = 0; row < labels.Length; row++)
            {
                labels[row].AutoSize = true;
                labels[row].Anchor = AnchorStyles.Left;
                fields[row].Anchor = AnchorStyles.Left | AnchorStyles.Right;
                m_table.Controls.Add(labels[row], 0, row);
                m_table.Controls.Add(fields[row], 1, row);
            }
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

            m_btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_btnOk.Enabled = false;
            m_btnOk.Location = new Point(184, 254);
            m_btnOk.Name = "m_btnOk";
            m_btnOk.Size = new Size(75, 23);
            m_btnOk.Click += new EventHandler(m_btnOk_Click);
            m_btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_btnCancel.DialogResult = DialogResult.Cancel;
            m_btnCancel.Location = new Point(265, 254);
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.Size = new Size(75, 23);

            AcceptButton = m_btnOk;
            CancelButton = m_btnCancel;
            ClientSize = new Size(352, 289);
            Controls.Add(m_table);
            Controls.Add(m_pbPreview);
            Controls.Add(m_btnOk);
            Controls.Add(m_btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ui_footage_overlay_logo";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        private void InitializeControls()
        {
            Text = Localization.GetString("RSTR_UI_OVERLAY_LOGO_TITLE", "Overlay Logo");
            m_lbName.Text = Localization.GetString("RSTR_NAME", "Name") + ":";
            m_lbPositionX.Text = Localization.GetString("RSTR_POSITION_X", "Position X") + ":";
            m_lbPositionY.Text = Localization.GetString("RSTR_POSITION_Y", "Position Y") + ":";
            m_lbImage.Text = Localization.GetString("RSTR_OVERLAY_LOGO_IMAGE", "Image") + ":";
            m_btnImage.Text = Localization.GetString("RSTR_OVERLAY_LOGO_OPEN", "Open...");
            m_btnOk.Text = Localization.GetString("RSTR_OK", "Ok");
            m_btnCancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");
            if (m_overlay != null)
            {
                m_tbName.Text = m_overlay.Name();
                m_tbPositionX.Text = System.Convert.ToString(m_overlay.PosX());
                m_tbPositionY.Text = System.Convert.ToString(m_overlay.PosY());
                if (m_overlay.Image() != null)
                    SetImage(new Bitmap(m_overlay.Image()));
            }
            else
            {
                m_tbName.Text = "";
                m_tbPositionX.Text = "50";
                m_tbPositionY.Text = "50";
            }
            EnableOk();
        }

        /// <summary>The logo's image: a copy of the file's image, kept by the dialog.</summary>
        public void SetImage(Bitmap image)
        {
            if (m_image != null)
                m_image.Dispose();
            m_image = image;
            m_pbPreview.Image = m_image;
            EnableOk();
        }

        /// <summary>Loads the logo from an image file; false when the file is no image.</summary>
        public bool LoadImage(string path)
        {
            try
            {
                using (Image loaded = System.Drawing.Image.FromFile(path))
                    SetImage(new Bitmap(loaded));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void EnableOk()
        {
            m_btnOk.Enabled = m_tbName.Text.Length > 0 && m_image != null;
        }

        #endregion

        #region Get Dialog Data

        public string GetName() { return m_tbName.Text; }
        public int GetPositionX() { return ui_footage_overlay_text.ToPosition(m_tbPositionX.Text); }
        public int GetPositionY() { return ui_footage_overlay_text.ToPosition(m_tbPositionY.Text); }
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
