/*
 * A dialog that edits a tracking Reference: its name, unit, reference value, two end points and
 * color. On construction the controls are filled from the given Reference, and each end point is
 * either linked to a Point from the given object list or shown as its own coordinates. Every edit
 * re-runs one check that enables OK and Apply together. Apply writes the fields back into the same
 * Reference object and raises ApplyEvent; OK writes and closes with DialogResult.OK; Cancel closes
 * without writing, so anything already applied stays in the object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Velsalor.Tracking;
using Velsalor.DotNet.WinForm;
using Velsalor.Resource;
using System.Runtime.ExceptionServices;
using System.Globalization;
using DevExpress.XtraEditors;
using Point = Velsalor.Tracking.Point;

namespace Velsalor
{
	public partial class ui_tracking_object_reference : Form
	{
		#region constructor/destructor

		/// <summary>
		/// Stores the passed Reference and list themselves, so edits land in the caller's object.
		/// If either initialization step throws, the finally block disposes the half-built form
		/// before the exception leaves; creation_successful is only set after both steps finish.
		/// </summary>
		public ui_tracking_object_reference(Reference tracking_object, List<TrackingObject> tracking_objects)
		{
			m_tracking_reference = tracking_object;
			m_tracking_objects = tracking_objects;

			bool creation_successful = false;

			try
			{
				InitializeComponent();

				InitializeControls();

				creation_successful = true;
			}
			finally
			{
				if (!creation_successful)
					Dispose();
			}
		}
		#endregion


		#region private members

		/// <summary>
		/// GUI initialization
		/// </summary>
		private void InitializeControls()
		{
			// Each label gets the localized text with a colon appended.
			Text = Localization.GetString("RSTR_UI_TRACKING_REFERENCE_TITLE", "Tracking Reference");

			m_lbName.Text = Localization.GetString("RSTR_UI_TRACKING_REFERENCE_NAME", "Name") + ":";
			m_lbUnit.Text = Localization.GetString("RSTR_UI_TRACKING_REFERENCE_UNIT", "Unit") + ":";
            m_lbRefValue.Text = Localization.GetString("RSTR_UI_TRACKING_REFERENCE_REF_VALUE", "Reference value") + ":";
            m_lbPoint1.Text = Localization.GetString("RSTR_UI_TRACKING_REFERENCE_POINT_1", "Point 1") + ":";
			m_lbPositionP1X.Text = Localization.GetString("RSTR_UI_TRACKING_REFERENCE_POSITION_X_POINT_1", "P1 Position X") + ":";
			m_lbPositionP1Y.Text = Localization.GetString("RSTR_UI_TRACKING_REFERENCE_POSITION_Y_POINT_1", "P1 Position Y") + ":";
			m_lbPoint2.Text = Localization.GetString("RSTR_UI_TRACKING_REFERENCE_POINT_2", "Point 2") + ":";
			m_lbPositionP2X.Text = Localization.GetString("RSTR_UI_TRACKING_REFERENCE_POSITION_X_POINT_2", "P2 Position X") + ":";
			m_lbPositionP2Y.Text = Localization.GetString("RSTR_UI_TRACKING_REFERENCE_POSITION_Y_POINT_2", "P2 Position Y") + ":";
			m_lbColor.Text = Localization.GetString("RSTR_UI_TRACKING_REFERENCE_COLOR", "Color") + ":";

			m_btnOk.Text = Localization.GetString("RSTR_OK", "Ok");
			m_btnApply.Text = Localization.GetString("RSTR_APPLY", "Apply");
			m_btnCancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");

			// m_color is still default(Color) at this point; ActualizeData replaces it with the
			// reference's color or with black.
			m_colorPicker.Color = m_color;

			// Both combo boxes must be filled before ActualizeData, because it searches their
			// items to select the linked point.
			FillComboBoxP1();
			FillComboBoxP2();
			
			ActualizeData();

			// Setting the text boxes above fires TextChanged, which runs EnableButtons and can
			// enable the buttons; switching them off afterwards keeps them off until the user
			// changes something.
			m_btnOk.Enabled = false;
			m_btnApply.Enabled = false;
		}

		/// <summary>
		/// Copies the Reference into the controls. For each end point, a linked point selects the
		/// combo item whose Pointer() is == to it and locks the coordinate boxes. Otherwise the
		/// "None" item is selected and the boxes are unlocked. The combo boxes are hidden and their
		/// rows have zero height in the designer, so the user only sees which boxes are locked.
		/// </summary>
		private void ActualizeData()
		{
			if (m_tracking_reference != null)
			{
				m_tbName.Text = m_tracking_reference.Name;
				m_tbUnit.Text = m_tracking_reference.Unit;
				// Convert.ToString uses the current culture, so 2.5 may show as "2,5"; the comma
				// is accepted by the key filter and turned back into a dot when parsed.
				m_tbRefValue.Text = System.Convert.ToString(m_tracking_reference.ReferenceValue);

				if (m_tracking_reference.IsP1Reference())
				{
					for (int i = 0; i < m_cbPoint1.Items.Count; ++i)
					{
						ComboBoxPtrItem item = m_cbPoint1.Items[i] as ComboBoxPtrItem;

						if (item.Pointer() == m_tracking_reference.P1)
						{
							m_cbPoint1.SelectedItem = item;

							break;
						}
					}

					m_tbPositionX_P1.Text = m_tracking_reference.P1.X.ToString();
					m_tbPositionY_P1.Text = m_tracking_reference.P1.Y.ToString();

					// A linked point's coordinates come from the Point object, so they are shown
					// read-only.
					m_tbPositionX_P1.Enabled = false;
					m_tbPositionY_P1.Enabled = false;
				}
				else
				{
					for (int i = 0; i < m_cbPoint1.Items.Count; ++i)
					{
						ComboBoxPtrItem item = m_cbPoint1.Items[i] as ComboBoxPtrItem;

						if (item.Pointer() == null)
						{
							m_cbPoint1.SelectedItem = item;

							break;
						}
					}

					m_tbPositionX_P1.Text = m_tracking_reference.P1.X.ToString();
					m_tbPositionY_P1.Text = m_tracking_reference.P1.Y.ToString();

					m_tbPositionX_P1.Enabled = true;
					m_tbPositionY_P1.Enabled = true;
				}

				if (m_tracking_reference.IsP2Reference())
				{
					for (int i = 0; i < m_cbPoint2.Items.Count; ++i)
					{
						ComboBoxPtrItem item = m_cbPoint2.Items[i] as ComboBoxPtrItem;

						if (item.Pointer() == m_tracking_reference.P2)
						{
							m_cbPoint2.SelectedItem = item;

							break;
						}
					}

					m_tbPositionX_P2.Text = m_tracking_reference.P2.X.ToString();
					m_tbPositionY_P2.Text = m_tracking_reference.P2.Y.ToString();

					m_tbPositionX_P2.Enabled = false;
					m_tbPositionY_P2.Enabled = false;
				}
				else
				{
					for (int i = 0; i < m_cbPoint2.Items.Count; ++i)
					{
						ComboBoxPtrItem item = m_cbPoint2.Items[i] as ComboBoxPtrItem;

						if (item.Pointer() == null)
						{
							m_cbPoint2.SelectedItem = item;

							break;
						}
					}

					m_tbPositionX_P2.Text = m_tracking_reference.P2.X.ToString();
					m_tbPositionY_P2.Text = m_tracking_reference.P2.Y.ToString();

					m_tbPositionX_P2.Enabled = true;
					m_tbPositionY_P2.Enabled = true;
				}

				m_color = m_tracking_reference.Color;
                m_colorPicker.Color = m_color;
			}
			else
			{
				// With no Reference, fields are cleared, coordinates set to "0" and no point
				// selected; the reference value box is left as it is.
				m_tbName.Text = "";
				m_tbUnit.Text = "";
				m_cbPoint1.SelectedIndex = -1;
				m_tbPositionX_P1.Text = "0";
				m_tbPositionY_P1.Text = "0";
				m_cbPoint2.SelectedIndex = -1;
				m_tbPositionX_P2.Text = "0";
				m_tbPositionY_P2.Text = "0";

				m_color = Color.Black;
                m_colorPicker.Color = m_color;
			}
		}
		
		/// <summary>
		/// Fills the combobox m_cbPoint1.
		/// </summary>
		private void FillComboBoxP1()
		{
			FillComboBox(m_cbPoint1);
		}

		/// <summary>
		/// Fills the combobox m_cbPoint2.
		/// </summary>
		private void FillComboBoxP2()
		{
			FillComboBox(m_cbPoint2);
		}

		/// <summary>
		/// Fills the combobox ctrl.
		/// </summary>
		private void FillComboBox(ComboBox ctrl)
		{
			// Every call inserts at Index, which starts at 0, so points are placed before "None"
			// in list order. Example: objects [A (Point), B (not a Point), C (Point)] give [None],
			// then [A, None], then [A, C, None]. Objects that are not a Point are skipped.
			ComboBoxPtrItem Item = new ComboBoxPtrItem("None", null);

			ctrl.Items.Insert(0, Item);

			int Index = 0;

			for (int i = 0; i < m_tracking_objects.Count; ++i)
			{
				Point pPoint = m_tracking_objects[i] as Point;
				if (pPoint != null)
					ctrl.Items.Insert(Index++, new ComboBoxPtrItem(pPoint.Name, pPoint));
			}
		}

		private void UpdateTrackingObject()
		{
			m_color = m_colorPicker.Color;

			if (m_tracking_reference != null)
			{
				m_tracking_reference.Name = m_tbName.Text;
				m_tracking_reference.Unit = m_tbUnit.Text;

				string refValue = m_tbRefValue.Text;
				// "3,75" becomes "3.75" and parses as 3.75 under the invariant culture, the same
				// parse EnableButtons checks before enabling the buttons.
				refValue = refValue.Replace(",", ".");
				m_tracking_reference.ReferenceValue = System.Convert.ToDouble(refValue, CultureInfo.InvariantCulture);

				// With no selection (index -1) P1 is left unchanged.
				if (m_cbPoint1.SelectedIndex >= 0)
				{
					ComboBoxPtrItem item_p1 = m_cbPoint1.Items[m_cbPoint1.SelectedIndex] as ComboBoxPtrItem;

					if (item_p1.Pointer() != null)
					{
						m_tracking_reference.P1 = item_p1.Pointer() as Point;
					}
					else
					{
						// The "None" item unlinks P1.
						m_tracking_reference.P1 = null;

						if (m_tracking_reference.P1 != null)
						{
							Int32 value;
							if (Int32.TryParse(m_tbPositionX_P1.Text, out value)) m_tracking_reference.P1.X = value;
							if (Int32.TryParse(m_tbPositionY_P1.Text, out value)) m_tracking_reference.P1.Y = value;
						}
					}
				}

				// P2 follows the same steps as P1, using the second combo box.
				if (m_cbPoint2.SelectedIndex >= 0)
				{
					ComboBoxPtrItem item_p2 = m_cbPoint2.Items[m_cbPoint2.SelectedIndex] as ComboBoxPtrItem;

					if (item_p2.Pointer() != null)
					{
						m_tracking_reference.P2 = item_p2.Pointer() as Point;
					}
					else
					{
						m_tracking_reference.P2 = null;

						if (m_tracking_reference.P2 != null)
						{
							Int32 value;
							if (Int32.TryParse(m_tbPositionX_P2.Text, out value)) m_tracking_reference.P2.X = value;
							if (Int32.TryParse(m_tbPositionY_P2.Text, out value)) m_tracking_reference.P2.Y = value;
						}
					}
				}

				m_tracking_reference.Color = m_color;
			}
		}

		private void EnableButtons()
		{
			bool EnableButtons = false;
			double refValue;

			// Only emptiness is checked here, and that the reference value is a length above zero.
			// Parsing happens in UpdateTrackingObject, so a coordinate that passes this check can
			// still fail to convert there.
			if (m_tbName.Text.Length > 0 &&
				m_tbUnit.Text.Length > 0 &&
				m_tbPositionX_P1.Text.Length > 0 &&
				m_tbPositionY_P1.Text.Length > 0 &&
				m_tbPositionX_P2.Text.Length > 0 &&
				m_tbPositionY_P2.Text.Length > 0 &&
                Double.TryParse(m_tbRefValue.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out refValue) && refValue > 0.0)
			{	
				EnableButtons = true;
			}

			// OK and Apply always share one enabled state.
			m_btnOk.Enabled = EnableButtons;
			m_btnApply.Enabled = EnableButtons;
		}
		#endregion


		#region Dispose (unmanaged resources)

		/// <summary>
		/// The finally block makes base.Dispose(true) run even when disposing the components
		/// throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
						components.Dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
		#endregion


		#region Events
		/// <summary>
		/// Raised by Apply after the changes are written, with the dialog as sender, so listeners
		/// can react while the dialog stays open.
		/// </summary>
		public delegate void ApplyEventHandler(object sender);
		public event ApplyEventHandler ApplyEvent;
		#endregion


		#region GUI events

		/// <summary>
		/// Applies the changes.
		/// </summary>
		private void m_btnApply_Click(object sender, EventArgs e)
		{
			// The Reference is updated before the event is raised, so handlers see the new values.
			UpdateTrackingObject();

			if (ApplyEvent != null)
				ApplyEvent(this);
		}

		private void m_btnOk_Click(object sender, EventArgs e)
		{
			UpdateTrackingObject();

			// Writes the changes first, then closes with DialogResult.OK so the caller can tell it
			// from Cancel.
			DialogResult = DialogResult.OK;

			Close();
		}

		private void m_btnCancel_Click(object sender, EventArgs e)
		{
			// Nothing is written here; changes already made by Apply are not undone.
			DialogResult = DialogResult.Cancel;

			Close();
		}

		/// <summary>
		/// Each TextChanged handler below re-runs the same check over all fields.
		/// </summary>
		private void m_tbName_TextChanged(object sender, EventArgs e)
		{
			EnableButtons();
		}

		private void m_tbUnit_TextChanged(object sender, EventArgs e)
		{
			EnableButtons();
		}

		private void m_tbRefValue_TextChanged(object sender, EventArgs e)
		{
			EnableButtons();
		}

		private void m_tbPositionX_P1_TextChanged(object sender, EventArgs e)
		{
			EnableButtons();
		}

		private void m_tbPositionY_P1_TextChanged(object sender, EventArgs e)
		{
			EnableButtons();
		}

		private void m_tbPositionX_P2_TextChanged(object sender, EventArgs e)
		{
			EnableButtons();
		}

		private void m_tbPositionY_P2_TextChanged(object sender, EventArgs e)
		{
			EnableButtons();
		}

		/// <summary>
		/// A color change does not affect the check, but re-running it means a change to only the
		/// color can enable OK and Apply when the other fields are valid.
		/// </summary>
		private void m_colorPicker_ColorChanged(object sender, EventArgs e)
		{
			EnableButtons();
		}

		private void m_cbPoint1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changing either linked point also re-runs the check, so it can enable the buttons.
			EnableButtons();
		}

		private void m_cbPoint2_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableButtons();
		}

		/// <summary>
		/// Digits and control characters such as Backspace pass; setting Handled to true drops the
		/// key, so no minus sign or decimal separator can be typed into a coordinate.
		/// </summary>
		private void m_tbPositionX_P1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
				e.Handled = true;
			else
				e.Handled = false;
		}

		private void m_tbPositionY_P1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
				e.Handled = true;
			else
				e.Handled = false;
		}

		private void m_tbPositionX_P2_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
				e.Handled = true;
			else
				e.Handled = false;
		}

		private void m_tbPositionY_P2_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
				e.Handled = true;
			else
				e.Handled = false;
		}
		#endregion


		#region Private members

		/// <summary>
		/// The Reference being edited in place, the objects offered as linkable points (only Point
		/// entries are used), and the color last loaded or read from the picker.
		/// </summary>
		private Reference m_tracking_reference;
		private List<TrackingObject> m_tracking_objects;
		private Color m_color;

		#endregion

        /// <summary>
        /// Allows digits, control characters and one decimal separator, either comma or dot.
        /// Example: "12" plus '.' becomes "12."; a following ',' or '.' is dropped because the text
        /// already has a separator. The check looks at the whole text, so a selected separator
        /// still counts.
        /// </summary>
        private void m_tbRefValue_KeyPress(object sender, KeyPressEventArgs e)
        {
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.')
				e.Handled = true;
			else
			{
				if (e.KeyChar == ',')
				{
					if (!m_tbRefValue.Text.Contains(",") && !m_tbRefValue.Text.Contains("."))
						e.Handled = false;
					else
						e.Handled = true;
				}
				else if (e.KeyChar == '.')
				{
					if (!m_tbRefValue.Text.Contains(",") && !m_tbRefValue.Text.Contains("."))
						e.Handled = false;
					else
						e.Handled = true;
				}
			}
		}
	}
}
