using System;
using System.Drawing;
using System.Windows.Forms;

using Velsalor.Resource;

namespace Velsalor
{
    /// <summary>
    /// What the text and the logo overlay dialog lay out alike: a two-column table of labels and
    /// their fields at the top, OK (enabled once the dialog allows it) and Cancel at the bottom
    /// right, a fixed dialog 352 pixels wide, and the name and position rows filled from the
    /// overlay or with the defaults of a new one.
    /// </summary>
    internal static class ui_footage_overlay_layout
    {
        internal static void Table(TableLayoutPanel table, int height, AnchorStyles anchor, Label[] labels, Control[] fields)
        {
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle());
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Location = new Point(12, 12);
            table.Size = new Size(328, height);
            table.Anchor = anchor;
            table.RowCount = labels.Length;
            for (int row = 0; row < labels.Length; row++)
            {
                labels[row].AutoSize = true;
                labels[row].Anchor = AnchorStyles.Left;
                fields[row].Anchor = AnchorStyles.Left | AnchorStyles.Right;
                table.Controls.Add(labels[row], 0, row);
                table.Controls.Add(fields[row], 1, row);
            }
        }

        /// <summary>
        /// OK and Cancel 35 pixels above the bottom, the form a fixed dialog of 352 x height named
        /// name, with the controls added in the order given and the buttons after them.
        /// </summary>
        internal static void Dialog(Form form, string name, int height, Button ok, EventHandler ok_click, Button cancel, params Control[] controls)
        {
            int y = height - 35;
            ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ok.Enabled = false;
            ok.Location = new Point(184, y);
            ok.Name = "m_btnOk";
            ok.Size = new Size(75, 23);
            ok.Click += ok_click;
            cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(265, y);
            cancel.Name = "m_btnCancel";
            cancel.Size = new Size(75, 23);

            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.ClientSize = new Size(352, height);
            foreach (Control control in controls)
                form.Controls.Add(control);
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.Name = name;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The name and position labels and the OK and Cancel captions; the name and position of
        /// the overlay, or an empty name at (50, 50) without one.
        /// </summary>
        internal static void NameAndPosition(Label name_label, Label x_label, Label y_label, Button ok, Button cancel,
            TextBox name, TextBox x, TextBox y, Velsalor.Project.OverlayBase overlay)
        {
            name_label.Text = Localization.GetString("RSTR_NAME", "Name") + ":";
            x_label.Text = Localization.GetString("RSTR_POSITION_X", "Position X") + ":";
            y_label.Text = Localization.GetString("RSTR_POSITION_Y", "Position Y") + ":";
            ok.Text = Localization.GetString("RSTR_OK", "Ok");
            cancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");
            name.Text = (overlay != null) ? overlay.Name() : "";
            x.Text = (overlay != null) ? System.Convert.ToString(overlay.PosX()) : "50";
            y.Text = (overlay != null) ? System.Convert.ToString(overlay.PosY()) : "50";
        }

        /// <summary>A position that is not a whole number gives 0.</summary>
        internal static int ToPosition(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }
    }
}
