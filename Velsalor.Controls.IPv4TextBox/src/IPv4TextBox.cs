/*
 * A WinForms user control for entering a dotted IPv4 address, built from four editable octet boxes
 * and three fixed "." boxes laid over a bordered base. Each octet box sends its TextChanged,
 * KeyDown, KeyPress, MouseMove, Enter and Leave events through small per-box handlers into shared
 * helpers, so all four behave alike. Keys are filtered in two steps: KeyDown sets the shared
 * m_nonNumberEntered flag, and the KeyPress that follows swallows the character when the flag is
 * set. Enter and MouseMove save a restore point in m_strOctetTemp. TextChanged reverts non-digit
 * text to that point, and Leave clamps the octet to 0–255. The Text property joins the seven boxes
 * on read and, on assignment, splits a value that matches the address pattern into the four
 * octets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Velsalor.Controls.IPv4TextBox
{
    /// <summary>
    /// Four digit boxes and three read-only dot boxes are laid over one bordered control. The dot
    /// boxes have TabStop off, so Tab moves only between octets.
    /// </summary>
    public class IPv4TextBox : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The four editable octet boxes pass themselves as sender, so one set of helpers below
        /// serves them all.
        /// </summary>
        private System.Windows.Forms.TextBox m_tbOctet_01;
        private System.Windows.Forms.TextBox m_tbOctet_02;
        private System.Windows.Forms.TextBox m_tbOctet_03;
        private System.Windows.Forms.TextBox m_tbOctet_04;
        /// <summary>
        /// The three dot boxes are read-only and only get colours and positions from this class.
        /// </summary>
        private System.Windows.Forms.TextBox m_tbSeparator_01;
        private System.Windows.Forms.TextBox m_tbSeparator_02;
        private System.Windows.Forms.TextBox m_tbSeparator_03;

        /// <summary>
        /// This is the last text known to be digits only, restored by HandleTextChanged when a
        /// field gets anything else.
        /// </summary>
        private String m_strOctetTemp = "";
        /// <summary>
        /// Shared by all four octet boxes, since only one of them has focus at a time.
        /// </summary>
        private Boolean m_nonNumberEntered;

        /// <summary>
        /// InitializeComponent has to run first, because it creates the child boxes that the
        /// BackColor, ForeColor and Text overrides write to.
        /// </summary>
        public IPv4TextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// background color of control
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            // The child boxes have no border and their own White background, so the colour is
            // pushed to each one. Otherwise they would show as white patches on the new colour.
            set
            {
                // InitializeComponent assigns BackColor only after creating all seven boxes, so
                // these child writes never meet a null field during construction.
                m_tbOctet_01.BackColor = value;
                m_tbOctet_02.BackColor = value;
                m_tbOctet_03.BackColor = value;
                m_tbOctet_04.BackColor = value;

                m_tbSeparator_01.BackColor = value;
                m_tbSeparator_02.BackColor = value;
                m_tbSeparator_03.BackColor = value;

                base.BackColor = value;
            }
        }

        /// <summary>
        /// Reads come from the base control, while a set also recolours the digits and dots in
        /// every child box.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            // Pushed to the child boxes for the same reason as BackColor, since the digits are
            // drawn by them.
            set
            {
                m_tbOctet_01.ForeColor = value;
                m_tbOctet_02.ForeColor = value;
                m_tbOctet_03.ForeColor = value;
                m_tbOctet_04.ForeColor = value;

                m_tbSeparator_01.ForeColor = value;
                m_tbSeparator_02.ForeColor = value;
                m_tbSeparator_03.ForeColor = value;

                base.ForeColor = value;
            }
        }

        /// <summary>
        /// try to fit octet texts in the control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Positions are recomputed on every paint, so a resize only moves the boxes once the
            // control repaints.
            Point location;
            int partial_width, partial_width_2, partial_width_half;
            int partial_height;

            // The width is cut into eighths, so octets are centred at 1/8, 3/8, 5/8 and 7/8 and
            // separators at 1/4, 1/2 and 3/4. At width 117, partial_width is 14, giving octet
            // centres 14, 42, 70 and 98 and separator centres 29, 58 and 87.
            partial_width = this.ClientSize.Width / 8;
            // Both values use integer division, so at width 117 the quarter is 29 and the half is
            // 58.
            partial_width_2 = this.ClientSize.Width / 4;
            partial_width_half = this.ClientSize.Width / 2;
            // Each box is centred vertically, so with client height 15 and box height 13, Y is 7 -
            // 6 = 1.
            partial_height = this.ClientSize.Height / 2;

            //++++++++++++++++++++++++++++++++++++++++++++++++++
            location = m_tbOctet_01.Location;
            location.Y = partial_height - m_tbOctet_01.Height / 2;
            // Subtracting half the box width centres the box on its slot, so at width 117 a
            // 25-pixel box gets X = 14 - 12 = 2.
            location.X = partial_width - m_tbOctet_01.Width / 2;
            m_tbOctet_01.Location = location;

            location = m_tbOctet_02.Location;
            location.Y = partial_height - m_tbOctet_02.Height / 2;
            location.X = 3 * partial_width - m_tbOctet_02.Width / 2;
            m_tbOctet_02.Location = location;

            location = m_tbOctet_03.Location;
            location.Y = partial_height - m_tbOctet_03.Height / 2;
            location.X = 5 * partial_width - m_tbOctet_03.Width / 2;
            m_tbOctet_03.Location = location;

            location = m_tbOctet_04.Location;
            location.Y = partial_height - m_tbOctet_04.Height / 2;
            location.X = 7 * partial_width - m_tbOctet_04.Width / 2;
            m_tbOctet_04.Location = location;

            //++++++++++++++++++++++++++++++++++++++++++++++++++
            location = m_tbSeparator_01.Location;
            location.Y = partial_height - m_tbSeparator_01.Height / 2;
            // The first and third separators sit a quarter width either side of the middle one.
            location.X = partial_width_half - m_tbSeparator_01.Width / 2 - partial_width_2;
            m_tbSeparator_01.Location = location;

            location = m_tbSeparator_02.Location;
            location.Y = partial_height - m_tbSeparator_02.Height / 2;
            // At width 117 a 5-pixel separator gets X = 58 - 2 = 56 here, 27 for the first and 85
            // for the third.
            location.X = partial_width_half - m_tbSeparator_02.Width / 2;
            m_tbSeparator_02.Location = location;

            location = m_tbSeparator_03.Location;
            location.Y = partial_height - m_tbSeparator_03.Height / 2;
            location.X = partial_width_half - m_tbSeparator_03.Width / 2 + partial_width_2;
            m_tbSeparator_03.Location = location;

            // Base painting runs after the boxes have moved, so Paint subscribers see the new
            // layout.
            base.OnPaint(e);
        }


        #region Attributes

        /// <summary>
        /// Gets/Sets the IP
        /// </summary>
        public override string Text
        {
            get
            {
                StringBuilder text = new StringBuilder();
                text.Append(m_tbOctet_01.Text);
                text.Append(m_tbSeparator_01.Text);
                text.Append(m_tbOctet_02.Text);
                text.Append(m_tbSeparator_02.Text);
                text.Append(m_tbOctet_03.Text);
                text.Append(m_tbSeparator_03.Text);
                text.Append(m_tbOctet_04.Text);
                return text.ToString();
            }
            set
            {
                const String exp = @"\b((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$\b$";
                Regex ip4Reg = new Regex(exp);

                // Input that fails the pattern is ignored, and all four octets keep their previous
                // text.
                if (ip4Reg.IsMatch(value))
                {
                    String[] numbers = value.Split(new Char[] { '.' });
                    if (numbers.Length == 4)
                    {
                        // Each assignment raises that box's TextChanged, which accepts the
                        // digit-only parts, and Leave is not raised, so the octets are stored
                        // without clamping, the pattern having already limited each to 0–255.
                        m_tbOctet_01.Text = numbers[0];
                        m_tbOctet_02.Text = numbers[1];
                        m_tbOctet_03.Text = numbers[2];
                        m_tbOctet_04.Text = numbers[3];
                    }
                }
            }
        }

        #endregion

        // begin event handler definition

        #region TextChanged events

        private void m_tbOctet_01_TextChanged(object sender, EventArgs e)
        {
            // Each of the four handlers forwards its sender, so HandleTextChanged works on
            // whichever box changed.
            HandleTextChanged((TextBox)sender);
        }

        private void m_tbOctet_02_TextChanged(object sender, EventArgs e)
        {
            HandleTextChanged((TextBox)sender);
        }

        private void m_tbOctet_03_TextChanged(object sender, EventArgs e)
        {
            HandleTextChanged((TextBox)sender);
        }

        private void m_tbOctet_04_TextChanged(object sender, EventArgs e)
        {
            HandleTextChanged((TextBox)sender);
        }

        private void HandleTextChanged(TextBox tb)
        {
            // An empty field is allowed while editing and only becomes "0" on Leave.
            if (tb.Text != null && tb.Text.Length > 0)
            {
                // Suppose a box is entered holding "10", the user types "105", and a change then
                // leaves "10x": the text reverts to "10", and the typed 5 is lost unless a mouse
                // move over the focused box has refreshed the restore point.
                if (!IsDigit(tb.Text))
                {
                    // This reverts text that slips past the key filter, such as pasted text, to
                    // the value saved on Enter or MouseMove. Assigning Text here raises
                    // TextChanged again for the restored value.
                    tb.Text = m_strOctetTemp;
                }
            }
        }
        #endregion

        #region KeyDown events
        private void m_tbOctet_01_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown is raised before KeyPress for the same key, so this flag decides whether the
            // following KeyPress is swallowed. Shift held alone is blocked because Shift with a
            // digit row key produces a symbol.
            if (Control.ModifierKeys == Keys.Shift ||
                IsValidKey(e.KeyCode) == false)
            {
                // A letter, Space or '.' sets the flag, while digits from either row and Backspace
                // clear it, and a Ctrl or Alt held with Shift stops the Shift test from matching.
                m_nonNumberEntered = true;
            }
            else
            {
                m_nonNumberEntered = false;
            }
        }

        /// <summary>
        /// Same logic as the first box, so the four copies must be changed together to keep the
        /// octets consistent.
        /// </summary>
        private void m_tbOctet_02_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Shift ||
                IsValidKey(e.KeyCode) == false)
            {
                m_nonNumberEntered = true;
            }
            else
            {
                m_nonNumberEntered = false;
            }
        }

        private void m_tbOctet_03_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Shift ||
                IsValidKey(e.KeyCode) == false)
            {
                m_nonNumberEntered = true;
            }
            else
            {
                m_nonNumberEntered = false;
            }
        }

        private void m_tbOctet_04_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Shift ||
                IsValidKey(e.KeyCode) == false)
            {
                m_nonNumberEntered = true;
            }
            else
            {
                m_nonNumberEntered = false;
            }
        }
        #endregion

        #region KeyPress events
        private void m_tbOctet_01_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress is raised only for character keys, so arrows and Delete are flagged here
            // but still reach the box.
            if (m_nonNumberEntered)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Identical to the first box's handler, and it reads the same shared flag.
        /// </summary>
        private void m_tbOctet_02_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_nonNumberEntered)
            {
                e.Handled = true;
            }
        }

        private void m_tbOctet_03_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_nonNumberEntered)
            {
                e.Handled = true;
            }
        }

        private void m_tbOctet_04_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_nonNumberEntered)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region MouseMove events
        private void m_tbOctet_01_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove fires again and again while the pointer crosses a box, so the restore
            // point may be replaced many times while the box has focus.
            HandleMouseMove((TextBox)sender);
        }

        private void m_tbOctet_02_MouseMove(object sender, MouseEventArgs e)
        {
            HandleMouseMove((TextBox)sender);
        }

        private void m_tbOctet_03_MouseMove(object sender, MouseEventArgs e)
        {
            HandleMouseMove((TextBox)sender);
        }

        private void m_tbOctet_04_MouseMove(object sender, MouseEventArgs e)
        {
            HandleMouseMove((TextBox)sender);
        }

        private void HandleMouseMove(TextBox tb)
        {
            // Hovering over the focused field refreshes the restore point as well, so a revert
            // goes back to the text present at the last mouse move.
            if (tb.Focused)
            {
                m_strOctetTemp = tb.Text;
            }
        }
        #endregion

        #region Enter Events
        private void m_tbOctet_01_Enter(object sender, EventArgs e)
        {
            HandleEnter((TextBox)sender);
        }

        private void m_tbOctet_02_Enter(object sender, EventArgs e)
        {
            HandleEnter((TextBox)sender);
        }

        private void m_tbOctet_03_Enter(object sender, EventArgs e)
        {
            HandleEnter((TextBox)sender);
        }

        private void m_tbOctet_04_Enter(object sender, EventArgs e)
        {
            HandleEnter((TextBox)sender);
        }

        /// <summary>
        /// The restore point starts as the text the box held when it gained focus, and because the
        /// field is shared, entering another box replaces it.
        /// </summary>
        private void HandleEnter(TextBox tb)
        {
            m_strOctetTemp = tb.Text;
        }
        #endregion

        #region Leave Events
        private void m_tbOctet_01_Leave(object sender, EventArgs e)
        {
            HandleLeave((TextBox)sender);
        }

        private void m_tbOctet_02_Leave(object sender, EventArgs e)
        {
            HandleLeave((TextBox)sender);
        }

        private void m_tbOctet_03_Leave(object sender, EventArgs e)
        {
            HandleLeave((TextBox)sender);
        }

        private void m_tbOctet_04_Leave(object sender, EventArgs e)
        {
            HandleLeave((TextBox)sender);
        }

        private void HandleLeave(TextBox tb)
        {
            // Clamping happens only when focus leaves a field. A field that is never left can hold
            // any digit string.
            tb.Text = LimitValue(tb.Text);
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Accepts the digit row, the number pad digits and Backspace.
        /// </summary>
        private bool IsValidKey(Keys key_code)
        {
            // res starts true and is cleared only when the key lies outside both digit ranges and
            // is not Backspace; these range checks rely on D0–D9 and NumPad0–NumPad9 being
            // consecutive values in the Keys enum.
            bool res = true;

            if (key_code < Keys.D0 || key_code > Keys.D9)
            {
                if (key_code < Keys.NumPad0 || key_code > Keys.NumPad9)
                {
                    if (key_code != Keys.Back)
                    {
                        res = false;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Any non-digit character, as in "12a" or " 12", makes this return false, and
        /// HandleTextChanged then reverts the box.
        /// </summary>
        private Boolean IsDigit(String text)
        {
            // In .NET, \d matches any Unicode decimal digit, so only 0-9 are listed here.
            return Regex.IsMatch(text, @"^[0-9]+$", RegexOptions.Compiled);
        }

        /// <summary>
        /// Erst values 0 - 255
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private String LimitValue(String text)
        {
            // When the text parses to 0–255 it is returned as it stands, so leading zeros survive:
            // "007" stays "007", "300" becomes "255" and "" becomes "0".
            String ret_stringr = text;

            if (text == null || text.Length == 0)
            {
                ret_stringr = "0";
            }
            else
            {
                // A digit string beyond the range of long is clamped like any other large value.
                long numerical_value;
                // The comparison is reached only when parsing succeeded, so a failed parse always
                // returns "255" without looking at numerical_value.
                if (!Int64.TryParse(text, out numerical_value) || numerical_value > 255)
                {
                    ret_stringr = "255";
                }
                else if (numerical_value < 0)
                {
                    // A leading minus sign, as in "-5", parses to a negative value and is raised
                    // to "0".
                    ret_stringr = "0";
                }
            }
            return ret_stringr;
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer;
            // base.Dispose then disposes the child boxes along with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // end event handler definition

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tbOctet_01 = new System.Windows.Forms.TextBox();
            this.m_tbOctet_02 = new System.Windows.Forms.TextBox();
            this.m_tbOctet_03 = new System.Windows.Forms.TextBox();
            this.m_tbOctet_04 = new System.Windows.Forms.TextBox();
            this.m_tbSeparator_01 = new System.Windows.Forms.TextBox();
            this.m_tbSeparator_02 = new System.Windows.Forms.TextBox();
            this.m_tbSeparator_03 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_tbOctet_01
            // 
            this.m_tbOctet_01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left));
            this.m_tbOctet_01.BackColor = System.Drawing.Color.White;
            this.m_tbOctet_01.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tbOctet_01.Location = new System.Drawing.Point(0, 2);
            this.m_tbOctet_01.Name = "m_tbOctet_01";
            this.m_tbOctet_01.Size = new System.Drawing.Size(25, 13);
            this.m_tbOctet_01.TabIndex = 0;
            this.m_tbOctet_01.Text = "000";
            this.m_tbOctet_01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbOctet_01.TextChanged += new System.EventHandler(this.m_tbOctet_01_TextChanged);
            this.m_tbOctet_01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbOctet_01_KeyDown);
            this.m_tbOctet_01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbOctet_01_KeyPress);
            this.m_tbOctet_01.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_tbOctet_01_MouseMove);
            this.m_tbOctet_01.Enter += new System.EventHandler(this.m_tbOctet_01_Enter);
            this.m_tbOctet_01.Leave += new System.EventHandler(this.m_tbOctet_01_Leave);
            // 
            // m_tbOctet_02
            // 
            this.m_tbOctet_02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left));
            this.m_tbOctet_02.BackColor = System.Drawing.Color.White;
            this.m_tbOctet_02.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tbOctet_02.Location = new System.Drawing.Point(30, 2);
            this.m_tbOctet_02.Name = "m_tbOctet_02";
            this.m_tbOctet_02.Size = new System.Drawing.Size(25, 13);
            this.m_tbOctet_02.TabIndex = 1;
            this.m_tbOctet_02.Text = "000";
            this.m_tbOctet_02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbOctet_02.TextChanged += new System.EventHandler(this.m_tbOctet_02_TextChanged);
            this.m_tbOctet_02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbOctet_02_KeyDown);
            this.m_tbOctet_02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbOctet_02_KeyPress);
            this.m_tbOctet_02.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_tbOctet_02_MouseMove);
            this.m_tbOctet_02.Enter += new System.EventHandler(this.m_tbOctet_02_Enter);
            this.m_tbOctet_02.Leave += new System.EventHandler(this.m_tbOctet_02_Leave);
            // 
            // m_tbOctet_03
            // 
            this.m_tbOctet_03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left));
            this.m_tbOctet_03.BackColor = System.Drawing.Color.White;
            this.m_tbOctet_03.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tbOctet_03.Location = new System.Drawing.Point(60, 2);
            this.m_tbOctet_03.Name = "m_tbOctet_03";
            this.m_tbOctet_03.Size = new System.Drawing.Size(25, 13);
            this.m_tbOctet_03.TabIndex = 2;
            this.m_tbOctet_03.Text = "000";
            this.m_tbOctet_03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbOctet_03.TextChanged += new System.EventHandler(this.m_tbOctet_03_TextChanged);
            this.m_tbOctet_03.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbOctet_03_KeyDown);
            this.m_tbOctet_03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbOctet_03_KeyPress);
            this.m_tbOctet_03.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_tbOctet_03_MouseMove);
            this.m_tbOctet_03.Enter += new System.EventHandler(this.m_tbOctet_03_Enter);
            this.m_tbOctet_03.Leave += new System.EventHandler(this.m_tbOctet_03_Leave);
            // 
            // m_tbOctet_04
            // 
            this.m_tbOctet_04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left));
            this.m_tbOctet_04.BackColor = System.Drawing.Color.White;
            this.m_tbOctet_04.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tbOctet_04.Location = new System.Drawing.Point(90, 2);
            this.m_tbOctet_04.Name = "m_tbOctet_04";
            this.m_tbOctet_04.Size = new System.Drawing.Size(25, 13);
            this.m_tbOctet_04.TabIndex = 3;
            this.m_tbOctet_04.Text = "000";
            this.m_tbOctet_04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_tbOctet_04.TextChanged += new System.EventHandler(this.m_tbOctet_04_TextChanged);
            this.m_tbOctet_04.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbOctet_04_KeyDown);
            this.m_tbOctet_04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbOctet_04_KeyPress);
            this.m_tbOctet_04.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_tbOctet_04_MouseMove);
            this.m_tbOctet_04.Enter += new System.EventHandler(this.m_tbOctet_04_Enter);
            this.m_tbOctet_04.Leave += new System.EventHandler(this.m_tbOctet_04_Leave);
            // 
            // m_tbSeparator_01
            // 
            this.m_tbSeparator_01.BackColor = System.Drawing.Color.White;
            this.m_tbSeparator_01.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tbSeparator_01.Location = new System.Drawing.Point(25, 2);
            this.m_tbSeparator_01.Name = "m_tbSeparator_01";
            this.m_tbSeparator_01.ReadOnly = true;
            this.m_tbSeparator_01.Size = new System.Drawing.Size(5, 13);
            this.m_tbSeparator_01.TabIndex = 1;
            this.m_tbSeparator_01.TabStop = false;
            this.m_tbSeparator_01.Text = ".";
            this.m_tbSeparator_01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_tbSeparator_02
            // 
            this.m_tbSeparator_02.BackColor = System.Drawing.Color.White;
            this.m_tbSeparator_02.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tbSeparator_02.Location = new System.Drawing.Point(55, 2);
            this.m_tbSeparator_02.Name = "m_tbSeparator_02";
            this.m_tbSeparator_02.ReadOnly = true;
            this.m_tbSeparator_02.Size = new System.Drawing.Size(5, 13);
            this.m_tbSeparator_02.TabIndex = 2;
            this.m_tbSeparator_02.TabStop = false;
            this.m_tbSeparator_02.Text = ".";
            this.m_tbSeparator_02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_tbSeparator_03
            // 
            this.m_tbSeparator_03.BackColor = System.Drawing.Color.White;
            this.m_tbSeparator_03.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tbSeparator_03.Location = new System.Drawing.Point(85, 2);
            this.m_tbSeparator_03.Name = "m_tbSeparator_03";
            this.m_tbSeparator_03.ReadOnly = true;
            this.m_tbSeparator_03.Size = new System.Drawing.Size(5, 13);
            this.m_tbSeparator_03.TabIndex = 6;
            this.m_tbSeparator_03.TabStop = false;
            this.m_tbSeparator_03.Text = ".";
            this.m_tbSeparator_03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // IPv4TextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_tbSeparator_03);
            this.Controls.Add(this.m_tbSeparator_02);
            this.Controls.Add(this.m_tbSeparator_01);
            this.Controls.Add(this.m_tbOctet_04);
            this.Controls.Add(this.m_tbOctet_03);
            this.Controls.Add(this.m_tbOctet_02);
            this.Controls.Add(this.m_tbOctet_01);
            this.MinimumSize = new System.Drawing.Size(117, 17);
            this.Name = "IPv4TextBox";
            this.Size = new System.Drawing.Size(117, 17);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
