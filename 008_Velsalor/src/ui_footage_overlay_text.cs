using System;
using System.Windows.Forms;
using System.Drawing;

using Velsalor.Resource;
using Velsalor.Project;

namespace Velsalor
{
    /// <summary>
    /// The text overlay dialog: name, text, position, font and colour of a new text overlay (null)
    /// or of an existing one, read back by the footage tab through the Get functions after OK.
    /// </summary>
    public partial class ui_footage_overlay_text : Form
    {
        private OverlayText m_overlay;
        private Font m_font;
        private Color m_color;

        private TableLayoutPanel m_table;
        private Label m_lbName;
        private Label m_lbText;
        private Label m_lbPositionX;
        private Label m_lbPositionY;
        private Label m_lbFont;
        private Label m_lbColor;
        private TextBox m_tbName;
        private TextBox m_tbText;
        private TextBox m_tbPositionX;
        private TextBox m_tbPositionY;
        private Button m_btnFont;
        private DevExpress.XtraEditors.ColorPickEdit m_colorPicker;
        private Button m_btnOk;
        private Button m_btnCancel;
        private FontDialog m_fontDialog;

        #region Constructor

        public ui_footage_overlay_text(OverlayText overlay)
        {
            // m_overlay is set first: InitializeControls fills the fields from it, or with
            // defaults when it is null.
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
            m_lbText = new Label();
            m_lbPositionX = new Label();
            m_lbPositionY = new Label();
            m_lbFont = new Label();
            m_lbColor = new Label();
            m_tbName = new TextBox();
            m_tbText = new TextBox();
            m_tbPositionX = new TextBox();
            m_tbPositionY = new TextBox();
            m_btnFont = new Button();
            m_colorPicker = new DevExpress.XtraEditors.ColorPickEdit();
            m_btnOk = new Button();
            m_btnCancel = new Button();
            m_fontDialog = new FontDialog();
            SuspendLayout();

            m_table.ColumnCount = 2;
            m_table.ColumnStyles.Add(new ColumnStyle());
            m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_table.Location = new Point(12, 12);
            m_table.Size = new Size(328, 200);
            m_table.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Label[] labels = { m_lbName, m_lbText, m_lbPositionX, m_lbPositionY, m_lbFont, m_lbColor };
            Control[] fields = { m_tbName, m_tbText, m_tbPositionX, m_tbPositionY, m_btnFont, m_colorPicker };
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
            m_tbText.Name = "m_tbText";
            m_tbPositionX.Name = "m_tbPositionX";
            m_tbPositionY.Name = "m_tbPositionY";
            m_btnFont.Name = "m_btnFont";
            m_btnFont.Click += new EventHandler(m_btnFont_Click);

            m_btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_btnOk.Enabled = false;
            m_btnOk.Location = new Point(184, 224);
            m_btnOk.Name = "m_btnOk";
            m_btnOk.Size = new Size(75, 23);
            m_btnOk.Click += new EventHandler(m_btnOk_Click);
            m_btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_btnCancel.DialogResult = DialogResult.Cancel;
            m_btnCancel.Location = new Point(265, 224);
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.Size = new Size(75, 23);

            AcceptButton = m_btnOk;
            CancelButton = m_btnCancel;
            ClientSize = new Size(352, 259);
            Controls.Add(m_table);
            Controls.Add(m_btnOk);
            Controls.Add(m_btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ui_footage_overlay_text";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        private void InitializeControls()
        {
            Text = Localization.GetString("RSTR_UI_OVERLAY_TEXT_TITLE", "Overlay Text");
            m_lbName.Text = Localization.GetString("RSTR_NAME", "Name") + ":";
            m_lbText.Text = Localization.GetString("RSTR_OVERLAY_TEXT", "Text") + ":";
            m_lbPositionX.Text = Localization.GetString("RSTR_POSITION_X", "Position X") + ":";
            m_lbPositionY.Text = Localization.GetString("RSTR_POSITION_Y", "Position Y") + ":";
            m_lbFont.Text = Localization.GetString("RSTR_OVERLAY_SINFO_FONT", "Font") + ":";
            m_lbColor.Text = Localization.GetString("RSTR_OVERLAY_SINFO_COLOR", "Color") + ":";
            m_btnOk.Text = Localization.GetString("RSTR_OK", "Ok");
            m_btnCancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");
            if (m_overlay != null)
            {
                m_tbName.Text = m_overlay.Name();
                m_tbText.Text = m_overlay.Text();
                m_tbPositionX.Text = System.Convert.ToString(m_overlay.PosX());
                m_tbPositionY.Text = System.Convert.ToString(m_overlay.PosY());
                // A clone, so that replacing the font here leaves the overlay's own font alone.
                m_font = (Font)m_overlay.Font().Clone();
                m_color = m_overlay.Color();
            }
            else
            {
                m_tbName.Text = "";
                m_tbText.Text = "";
                m_tbPositionX.Text = "50";
                m_tbPositionY.Text = "50";
                m_font = new Font("Arial", 32);
                m_color = Color.Black;
            }
            m_btnFont.Text = m_font.Name;
            m_colorPicker.Color = m_color;
        }

        #endregion

        #region Get Dialog Data

        public string GetName() { return m_tbName.Text; }
        public string GetText() { return m_tbText.Text; }
        /// <summary>A position that is not a whole number gives 0.</summary>
        public int GetPositionX() { return ToPosition(m_tbPositionX.Text); }
        public int GetPositionY() { return ToPosition(m_tbPositionY.Text); }
        public Color GetColor() { return m_color; }
        public Font GetFont() { return m_font; }

        internal static int ToPosition(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }

        #endregion

        #region Eventhandler

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // The colour is read from the picker only on OK; Cancel keeps the one it opened with.
            m_color = m_colorPicker.Color;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void m_btnFont_Click(object sender, EventArgs e)
        {
            m_fontDialog.Font = m_font;
            if (m_fontDialog.ShowDialog() == DialogResult.OK)
            {
                if (m_font != null) m_font.Dispose();
                m_font = m_fontDialog.Font;
                m_btnFont.Text = m_font.Name;
            }
        }

        private void m_tbName_TextChanged(object sender, EventArgs e)
        {
            // OK needs a name.
            m_btnOk.Enabled = m_tbName.Text.Length > 0;
        }

        #endregion
    }
}
