/*
 * Lets the user set the text, font and colour of a text overlay, either a new one (null) or an
 * existing one, and holds the choices until the caller reads them. The constructor builds the
 * controls and then fills them from the overlay or from defaults. The name and position rows come
 * from the shared ui_footage_overlay_layout helpers, and OK is enabled only while a name is
 * entered. The font is kept in m_font and is swapped whenever the font dialog returns OK. The
 * colour is read from the picker into m_color only when OK is clicked.
 */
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
        /// <summary>
        /// Null while the dialog is for a new overlay. It is only read here, never changed.
        /// </summary>
        private OverlayText m_overlay;
        /// <summary>
        /// Owned by this dialog: it is either a clone of the overlay's font or a new Arial font,
        /// and it is disposed when the user picks another.
        /// </summary>
        private Font m_font;
        /// <summary>
        /// Holds the opening colour until OK copies the picker's colour into it, so GetColor gives
        /// the opening colour after Cancel.
        /// </summary>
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
            // The controls must exist before InitializeControls writes captions and values into
            // them.
            InitializeComponent();
            InitializeControls();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Table lays the six labels and their editors out as paired rows, and Dialog sets up the
        /// form with OK, Cancel and the table. The name box's TextChanged handler keeps OK disabled
        /// while the name is empty.
        /// </summary>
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

            ui_footage_overlay_layout.Table(m_table, 200, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                new Label[] { m_lbName, m_lbText, m_lbPositionX, m_lbPositionY, m_lbFont, m_lbColor },
                new Control[] { m_tbName, m_tbText, m_tbPositionX, m_tbPositionY, m_btnFont, m_colorPicker });
            m_tbName.Name = "m_tbName";
            m_tbName.TextChanged += new EventHandler(m_tbName_TextChanged);
            m_tbText.Name = "m_tbText";
            m_tbPositionX.Name = "m_tbPositionX";
            m_tbPositionY.Name = "m_tbPositionY";
            m_btnFont.Name = "m_btnFont";
            m_btnFont.Click += new EventHandler(m_btnFont_Click);

            ui_footage_overlay_layout.Dialog(this, "ui_footage_overlay_text", 259, m_btnOk, new EventHandler(m_btnOk_Click), m_btnCancel, m_table);
            ResumeLayout(false);
        }

        private void InitializeControls()
        {
            Text = Localization.GetString("RSTR_UI_OVERLAY_TEXT_TITLE", "Overlay Text");
            m_lbText.Text = Localization.GetString("RSTR_OVERLAY_TEXT", "Text") + ":";
            m_lbFont.Text = Localization.GetString("RSTR_OVERLAY_SINFO_FONT", "Font") + ":";
            m_lbColor.Text = Localization.GetString("RSTR_OVERLAY_SINFO_COLOR", "Color") + ":";
            // The name and position labels, OK, Cancel and the name and position boxes are filled
            // by the shared helper from the same overlay, which may be null.
            ui_footage_overlay_layout.NameAndPosition(m_lbName, m_lbPositionX, m_lbPositionY, m_btnOk, m_btnCancel,
                m_tbName, m_tbPositionX, m_tbPositionY, m_overlay);
            if (m_overlay != null)
            {
                m_tbText.Text = m_overlay.Text();
                // A clone, so that replacing the font here leaves the overlay's own font alone.
                m_font = (Font)m_overlay.Font().Clone();
                m_color = m_overlay.Color();
            }
            else
            {
                m_tbText.Text = "";
                // A new overlay starts with empty text, 32-point Arial and black.
                m_font = new Font("Arial", 32);
                m_color = Color.Black;
            }
            // The font button's caption shows the current font's name, and the click handler
            // updates it after each change.
            m_btnFont.Text = m_font.Name;
            m_colorPicker.Color = m_color;
        }

        #endregion

        #region Get Dialog Data

        public string GetName() { return m_tbName.Text; }
        public string GetText() { return m_tbText.Text; }
        /// <summary>A position that is not a whole number gives 0.</summary>
        public int GetPositionX() { return ui_footage_overlay_layout.ToPosition(m_tbPositionX.Text); }
        public int GetPositionY() { return ui_footage_overlay_layout.ToPosition(m_tbPositionY.Text); }
        public Color GetColor() { return m_color; }
        /// <summary>
        /// Returns the dialog's own Font instance rather than a copy.
        /// </summary>
        public Font GetFont() { return m_font; }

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
            // The font dialog opens on the current font.
            m_fontDialog.Font = m_font;
            if (m_fontDialog.ShowDialog() == DialogResult.OK)
            {
                // The old font is disposed only after OK, since this dialog owns it. After Cancel
                // the current font stays in use.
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
