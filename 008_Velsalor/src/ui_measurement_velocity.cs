/*
 * Edits a velocity measurement in a dialog form. Each of its two endpoints is either linked to an
 * earlier Point measurement or given by typed coordinates, and the measurement also has two image
 * numbers, an optional Reference measurement and a colour. The constructor builds the controls and
 * fills the three combo boxes from the measurement list. ActualizeData then copies the velocity's
 * current values into the controls, and every later edit re-runs EnableButtons, which gates OK and
 * Apply. OK and Apply both call UpdateMeasurementObject to write the controls back into the same
 * Velocity instance; Apply also raises ApplyEvent, and Cancel closes without writing.
 */
using System;
using System.Windows.Forms;

using Velsalor.Measurement;
using Velsalor.Application;
using Velsalor.Resource;
using Velsalor.DotNet.WinForm;

namespace Velsalor
{
public partial class ui_measurement_velocity : Form
{
	#region class members

	/// <summary>
	/// The velocity being edited, changed in place by UpdateMeasurementObject; when it is null the
	/// controls show defaults and only m_color is ever updated.
	/// </summary>
	private Velocity m_measurement_velocity;
	/// <summary>
	/// All measurements in list order; only entries that come before the edited velocity are
	/// offered in the combo boxes.
	/// </summary>
	private System.Collections.Generic.List<Velsalor.Measurement.Measurement> m_measurements;
	private Velsalor.Application.Logging m_logger;
	/// <summary>
	/// Colour passed between the picker and the measurement; it is re-read from the picker at each
	/// write-back.
	/// </summary>
	private System.Drawing.Color m_color;

	#endregion


	/// <summary>
	/// measurement may be null, which gives a blank form; measurements must not be null because the
	/// fill methods iterate it.
	/// </summary>
	public ui_measurement_velocity(Velocity measurement, System.Collections.Generic.List<Velsalor.Measurement.Measurement> measurements, Velsalor.Application.Logging logger)
	{
		m_measurement_velocity = measurement;
		m_measurements = measurements;
		m_logger = logger;

		// If either initialization step throws, the partly built form is disposed before the
		// exception is rethrown, so its controls are released.
		try
		{
			InitializeComponent();

			InitializeControls();
		}
		catch
		{
			Dispose();
			throw;
		}
	}

	private void InitializeControls()
	{
		// Each text takes a localized string, falling back to the given English text; labels also
		// get a trailing colon.
		this.Text = Localization.GetString("RSTR_UI_MEASUREMENT_VELOCITY_TITLE", "Measurement Velocity");

		m_lbName.Text = Localization.GetString("RSTR_UI_MEASUREMENT_VELOCITY_NAME", "Name") + ":";

		m_lbImageNoP1.Text = Localization.GetString("RSTR_UI_MEASUREMENT_VELOCITY_IMAGE_NO_POINT_1", "Image No.: P1") + ":";
		m_lbPoint1.Text = Localization.GetString("RSTR_UI_MEASUREMENT_VELOCITY_POINT_1", "Point 1") + ":";
		m_lbPositionP1X.Text = Localization.GetString("RSTR_UI_MEASUREMENT_VELOCITY_POSITION_X_POINT_1", "P1 Position X") + ":";
		m_lbPositionP1Y.Text = Localization.GetString("RSTR_UI_MEASUREMENT_VELOCITY_POSITION_Y_POINT_1", "P1 Position Y") + ":";

		m_lbImageNoP2.Text = Localization.GetString("RSTR_UI_MEASUREMENT_VELOCITY_IMAGE_NO_POINT_2", "Image No.: P2") + ":";
		m_lbPoint2.Text = Localization.GetString("RSTR_UI_MEASUREMENT_VELOCITY_POINT_2", "Point 2") + ":";
		m_lbPositionP2X.Text = Localization.GetString("RSTR_UI_MEASUREMENT_VELOCITY_POSITION_X_POINT_2", "P2 Position X") + ":";
		m_lbPositionP2Y.Text = Localization.GetString("RSTR_UI_MEASUREMENT_VELOCITY_POSITION_Y_POINT_2", "P2 Position Y") + ":";

		m_lbReference.Text = Localization.GetString("RSTR_UI_MEASUREMENT_VELOCITY_REFERENCE", "Reference") + ":";
		m_lbColor.Text = Localization.GetString("RSTR_UI_MEASUREMENT_VELOCITY_COLOR", "Color") + ":";

		m_btnOk.Text = Localization.GetString("RSTR_OK", "Ok");
		m_btnApply.Text = Localization.GetString("RSTR_APPLY", "Apply");
		m_btnCancel.Text = Localization.GetString("RSTR_CANCEL", "Cancel");

		// m_color has not been assigned yet at this point; ActualizeData sets the picker again
		// with the real colour.
		m_colorPicker.Color = m_color;

		//fill combobox
		FillComboBoxP1();
		FillComboBoxP2();
		FillComboBoxReference();

		// ActualizeData searches the filled combo boxes to select the linked items, so it must run
		// after the three fill calls. Setting the text boxes there fires the TextChanged handlers,
		// which can enable the buttons.
		ActualizeData();

		//buttons
		m_btnOk.Enabled = false;
		// Disabling both buttons after ActualizeData overrides whatever its TextChanged events
		// set, so OK and Apply stay off until the user changes something.
		m_btnApply.Enabled = false;
	}

	/// <summary>
	/// Builds the Point 1 list. "None" (null pointer) is inserted at index 0 first, then each Point
	/// is inserted at arr_pos counting from 0, so the points land ahead of it and "None" ends up
	/// last. For [A, B, velocity, C] the items are A, B, None: the scan stops at the edited
	/// velocity, so C is left out.
	/// </summary>
	private void FillComboBoxP1()
	{
		int i;

		//no measurement
		ComboBoxPtrItem new_entry = new ComboBoxPtrItem("None", null);
		m_cbPoint1.Items.Insert(0, new_entry);

		int arr_pos = 0;
		for (i = 0; i < m_measurements.Count; ++i)
		{
			if (m_measurements[i] == m_measurement_velocity)
				break;
			if (m_measurements[i] is Point)
			{
				Point measurement = m_measurements[i] as Point;
				m_cbPoint1.Items.Insert(arr_pos, new ComboBoxPtrItem(measurement.Name, measurement));
				++arr_pos;
			}
		}
	}

	/// <summary>
	/// Same scan as FillComboBoxP1 for Point 2, giving an identical list.
	/// </summary>
	private void FillComboBoxP2()
	{
		int i;

		//no measurement
		ComboBoxPtrItem new_entry = new ComboBoxPtrItem("None", null);
		m_cbPoint2.Items.Insert(0, new_entry);

		int arr_pos = 0;
		for (i = 0; i < m_measurements.Count; ++i)
		{
			if (m_measurements[i] == m_measurement_velocity)
				break;
			if (m_measurements[i] is Point)
			{
				Point measurement = m_measurements[i] as Point;
				m_cbPoint2.Items.Insert(arr_pos, new ComboBoxPtrItem(measurement.Name, measurement));
				++arr_pos;
			}
		}
	}

	/// <summary>
	/// Same scan, but it collects Reference measurements; "None" again ends up after them.
	/// </summary>
	private void FillComboBoxReference()
	{
		int i;

		//no measurement
		ComboBoxPtrItem new_entry = new ComboBoxPtrItem("None", null);
		m_cbReference.Items.Insert(0, new_entry);

		int arr_pos = 0;
		for (i = 0; i < m_measurements.Count; ++i)
		{
			if (m_measurements[i] == m_measurement_velocity)
				break;
			if (m_measurements[i] is Reference)
			{
				Reference measurement = m_measurements[i] as Reference;
				m_cbReference.Items.Insert(arr_pos, new ComboBoxPtrItem(measurement.Name, measurement));
				++arr_pos;
			}
		}
	}

	/// <summary>
	/// True only when all seven text boxes hold at least one character; combo selections and the
	/// colour do not affect the result.
	/// </summary>
	private bool EnableButtons()
	{
		bool enable_buttons;

		if (m_tbName.Text.Length > 0 &&
			m_tbImageNoP1.Text.Length > 0 &&
			m_tbPositionX_P1.Text.Length > 0 &&
			m_tbPositionY_P1.Text.Length > 0 &&
			m_tbImageNoP2.Text.Length > 0 &&
			m_tbPositionX_P2.Text.Length > 0 &&
			m_tbPositionY_P2.Text.Length > 0)
			enable_buttons = true;
		else
			enable_buttons = false;

		return enable_buttons;
	}

	/// <summary>
	/// Copies the velocity into the controls; with no velocity it resets them to an empty name and
	/// image numbers, zero coordinates, no combo selection and black.
	/// </summary>
	private void ActualizeData()
	{
		int i;

		if (m_measurement_velocity != null)
		{
			m_tbName.Text = m_measurement_velocity.Name;

			m_tbImageNoP1.Text = m_measurement_velocity.ImageNoP1.ToString();

			//Point1
			if (m_measurement_velocity.IsP1Reference() == true)
			{
				//search list for item
				for (i = 0; i < m_cbPoint1.Items.Count; ++i)
				{
					ComboBoxPtrItem item = (ComboBoxPtrItem)m_cbPoint1.Items[i];
					// If P1 is not found among the items, the selection is left as it was.
					if (item.Pointer() == m_measurement_velocity.P1)
					{
						m_cbPoint1.SelectedItem = item;
						break;
					}
				}

				m_tbPositionX_P1.Text = m_measurement_velocity.P1.X.ToString();
				m_tbPositionY_P1.Text = m_measurement_velocity.P1.Y.ToString();
				// Coordinates of a linked point are shown but locked, because they belong to the
				// linked Point.
				m_tbPositionX_P1.Enabled = false;
				m_tbPositionY_P1.Enabled = false;
			}
			else
			{
				//used none reference
				//search list for item
				for (i = 0; i < m_cbPoint1.Items.Count; ++i)
				{
					ComboBoxPtrItem item = (ComboBoxPtrItem)m_cbPoint1.Items[i];
					// The "None" entry is the one with a null pointer; selecting it marks P1 as
					// typed coordinates, which stay editable.
					if (item.Pointer() == null)
					{
						m_cbPoint1.SelectedItem = item;
						break;
					}
				}

				m_tbPositionX_P1.Text = m_measurement_velocity.P1.X.ToString();
				m_tbPositionY_P1.Text = m_measurement_velocity.P1.Y.ToString();
				m_tbPositionX_P1.Enabled = true;
				m_tbPositionY_P1.Enabled = true;
			}

			//Point2
			m_tbImageNoP2.Text = m_measurement_velocity.ImageNoP2.ToString();

			// Point 2 mirrors the Point 1 logic: a linked point is selected and its coordinates
			// locked, otherwise "None" is selected and the coordinates stay editable.
			if (m_measurement_velocity.IsP2Reference() == true)
			{
				//search list for item
				for (i = 0; i < m_cbPoint1.Items.Count; ++i)
				{
					ComboBoxPtrItem item = (ComboBoxPtrItem)m_cbPoint2.Items[i];
					if (item.Pointer() == m_measurement_velocity.P2)
					{
						m_cbPoint2.SelectedItem = item;
						break;
					}
				}

				m_tbPositionX_P2.Text = m_measurement_velocity.P2.X.ToString();
				m_tbPositionY_P2.Text = m_measurement_velocity.P2.Y.ToString();
				m_tbPositionX_P2.Enabled = false;
				m_tbPositionY_P2.Enabled = false;
			}
			else
			{
				//used none reference
				//search list for item
				for (i = 0; i < m_cbPoint2.Items.Count; ++i)
				{
					ComboBoxPtrItem item = (ComboBoxPtrItem)m_cbPoint2.Items[i];
					if (item.Pointer() == null)
					{
						m_cbPoint2.SelectedItem = item;
						break;
					}
				}

				m_tbPositionX_P2.Text = m_measurement_velocity.P2.X.ToString();
				m_tbPositionY_P2.Text = m_measurement_velocity.P2.Y.ToString();
				m_tbPositionX_P2.Enabled = true;
				m_tbPositionY_P2.Enabled = true;
			}

			//Reference
			for (i = 0; i < m_cbReference.Items.Count; ++i)
			{
				ComboBoxPtrItem item = (ComboBoxPtrItem)m_cbReference.Items[i];
				// A null Reference matches the "None" entry, so an unset reference selects it.
				if (item.Pointer() == m_measurement_velocity.Reference)
				{
					m_cbReference.SelectedItem = item;
					break;
				}
			}


			//line
			m_color = m_measurement_velocity.Color;

			m_colorPicker.Color = m_color;

		}
		else
		{
			m_tbName.Text = "";

			m_tbImageNoP1.Text = "";

			// SelectedIndex -1 leaves nothing selected, so UpdateMeasurementObject skips this
			// combo box unless the user picks an entry.
			m_cbPoint1.SelectedIndex = -1;
			m_tbPositionX_P1.Text = "0";
			m_tbPositionY_P1.Text = "0";

			m_tbImageNoP2.Text = "";

			m_cbPoint2.SelectedIndex = -1;
			m_tbPositionX_P2.Text = "0";
			m_tbPositionY_P2.Text = "0";

			m_cbReference.SelectedIndex = -1;

			//line
			m_color = System.Drawing.Color.Black;

			m_colorPicker.Color = m_color;
		}
	}

	/// <summary>
	/// Writes the controls back into the velocity. The colour is read from the picker first, even
	/// when there is no velocity to write to.
	/// </summary>
	private void UpdateMeasurementObject()
	{
		m_color = m_colorPicker.Color;

		if (m_measurement_velocity != null)
		{
			m_measurement_velocity.Name = m_tbName.Text;

			long image_no_p1;
			// Text that does not parse as a long, such as an empty box, leaves the stored image
			// number unchanged.
			if (long.TryParse(m_tbImageNoP1.Text, out image_no_p1))
				m_measurement_velocity.ImageNoP1 = image_no_p1;
			if (m_cbPoint1.SelectedIndex >= 0)
			{
				ComboBoxPtrItem new_entry = (ComboBoxPtrItem)m_cbPoint1.Items[m_cbPoint1.SelectedIndex];

				if (new_entry.Pointer() != null)
				{
					// When switching links, the point that was linked gets TopLevel true again and
					// the newly chosen point gets TopLevel false before it becomes P1. Reselecting
					// the same point sets true and then false, leaving it false.
					if (m_measurement_velocity.IsP1Reference() == true)
						m_measurement_velocity.P1.TopLevel = true;

					Point measurement = (Point)new_entry.Pointer();
					measurement.TopLevel = false;

					m_measurement_velocity.P1 = measurement;
				}
				else
				{
					if (m_measurement_velocity.IsP1Reference() == true)
						m_measurement_velocity.P1.TopLevel = true;
					// P1 is read back after being set to null, and the coordinates are written
					// only if it is then non-null.
					m_measurement_velocity.P1 = null;

					//update position
					Point point = m_measurement_velocity.P1;
					if (point != null)
					{
						Int32 value;
						// A failed parse, for example "3000000000", which exceeds Int32.MaxValue,
						// or an empty box, keeps the old coordinate.
						if (Int32.TryParse(m_tbPositionX_P1.Text, out value)) point.X = value;
						if (Int32.TryParse(m_tbPositionY_P1.Text, out value)) point.Y = value;
					}
				}
			}

			long image_no_p2;
			if (long.TryParse(m_tbImageNoP2.Text, out image_no_p2))
				m_measurement_velocity.ImageNoP2 = image_no_p2;
			// Point 2 follows the same steps as Point 1, including the TopLevel hand-over.
			if (m_cbPoint2.SelectedIndex >= 0)
			{
				ComboBoxPtrItem new_entry = (ComboBoxPtrItem)m_cbPoint2.Items[m_cbPoint2.SelectedIndex];

				if (new_entry.Pointer() != null)
				{
					if (m_measurement_velocity.IsP2Reference() == true)
						m_measurement_velocity.P2.TopLevel = true;

					Point measurement = (Point)new_entry.Pointer();
					measurement.TopLevel = false;

					m_measurement_velocity.P2 = measurement;
				}
				else
				{
					if (m_measurement_velocity.IsP2Reference() == true)
						m_measurement_velocity.P2.TopLevel = true;
					m_measurement_velocity.P2 = null;

					//update position
					Point point = m_measurement_velocity.P2;
					if (point != null)
					{
						Int32 value;
						if (Int32.TryParse(m_tbPositionX_P2.Text, out value)) point.X = value;
						if (Int32.TryParse(m_tbPositionY_P2.Text, out value)) point.Y = value;
					}
				}
			}

			// Selecting "None" clears the reference; no selection at all leaves it as it is.
			if (m_cbReference.SelectedIndex >= 0)
			{
				ComboBoxPtrItem new_entry = (ComboBoxPtrItem)m_cbReference.Items[m_cbReference.SelectedIndex];

				if (new_entry.Pointer() != null)
					m_measurement_velocity.Reference = (Reference)new_entry.Pointer();
				else
					m_measurement_velocity.Reference = null;
			}

			m_measurement_velocity.Color = m_color;
		}
	}

	#region event handler

	/// <summary>
	/// Raised by Apply after the changes are written, with this form as the sender.
	/// </summary>
	public delegate void ApplyEventHandler(object sender);
	public event ApplyEventHandler ApplyEvent = null;

	/// <summary>
	/// OK writes the changes and closes with DialogResult.OK.
	/// </summary>
	private void m_btnOk_Click(object sender, EventArgs e)
	{
		UpdateMeasurementObject();

		this.DialogResult = DialogResult.OK;
		this.Close();
	}

	/// <summary>
	/// Apply writes into the same object without closing, so a later Cancel does not undo it.
	/// </summary>
	private void m_btnApply_Click(object sender, EventArgs e)
	{
		UpdateMeasurementObject();

		if (ApplyEvent != null)
			ApplyEvent(this);
	}

	/// <summary>
	/// Cancel writes nothing; only changes already applied remain.
	/// </summary>
	private void m_btnCancel_Click(object sender, EventArgs e)
	{
		this.DialogResult = DialogResult.Cancel;
		this.Close();
	}

	/// <summary>
	/// Each text, colour and combo handler re-evaluates EnableButtons and sets both buttons from
	/// the result.
	/// </summary>
	private void m_tbName_TextChanged(object sender, EventArgs e)
	{
		bool enable_buttons = EnableButtons();

		m_btnOk.Enabled = enable_buttons;
		m_btnApply.Enabled = enable_buttons;
	}

	private void m_tbImageNoP1_TextChanged(object sender, EventArgs e)
	{
		bool enable_buttons = EnableButtons();

		m_btnOk.Enabled = enable_buttons;
		m_btnApply.Enabled = enable_buttons;
	}

	private void m_tbPositionX_P1_TextChanged(object sender, EventArgs e)
	{
		bool enable_buttons = EnableButtons();

		m_btnOk.Enabled = enable_buttons;
		m_btnApply.Enabled = enable_buttons;
	}

	private void m_tbPositionY_P1_TextChanged(object sender, EventArgs e)
	{
		bool enable_buttons = EnableButtons();

		m_btnOk.Enabled = enable_buttons;
		m_btnApply.Enabled = enable_buttons;
	}

	private void m_tbImageNoP2_TextChanged(object sender, EventArgs e)
	{
		bool enable_buttons = EnableButtons();

		m_btnOk.Enabled = enable_buttons;
		m_btnApply.Enabled = enable_buttons;
	}

	private void m_tbPositionX_P2_TextChanged(object sender, EventArgs e)
	{
		bool enable_buttons = EnableButtons();

		m_btnOk.Enabled = enable_buttons;
		m_btnApply.Enabled = enable_buttons;
	}

	private void m_tbPositionY_P2_TextChanged(object sender, EventArgs e)
	{
		bool enable_buttons = EnableButtons();

		m_btnOk.Enabled = enable_buttons;
		m_btnApply.Enabled = enable_buttons;
	}

	/// <summary>
	/// Colour changes re-run the same rule; because the rule ignores the colour, they enable the
	/// buttons only when all the text boxes are filled.
	/// </summary>
	private void m_colorPicker_TextChanged(object sender, EventArgs e)
	{
		bool enable_buttons = EnableButtons();

		m_btnOk.Enabled = enable_buttons;
		m_btnApply.Enabled = enable_buttons;
	}

	private void m_cbPoint1_SelectedIndexChanged(object sender, EventArgs e)
	{
		bool enable_buttons = EnableButtons();

		m_btnOk.Enabled = enable_buttons;
		m_btnApply.Enabled = enable_buttons;
	}

	private void m_cbPoint2_SelectedIndexChanged(object sender, EventArgs e)
	{
		bool enable_buttons = EnableButtons();

		m_btnOk.Enabled = enable_buttons;
		m_btnApply.Enabled = enable_buttons;
	}

	private void m_cbReference_SelectedIndexChanged(object sender, EventArgs e)
	{
		bool enable_buttons = EnableButtons();

		m_btnOk.Enabled = enable_buttons;
		m_btnApply.Enabled = enable_buttons;
	}

	/// <summary>
	/// Marking a key as handled drops it, so only digits and control keys such as Backspace reach
	/// the box; a minus sign or decimal point cannot be typed.
	/// </summary>
	private void m_tbImageNoP1_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			e.Handled = true;
		else
			e.Handled = false;
	}

	/// <summary>
	/// Same digit-only filter for coordinates, so negative values cannot be typed in.
	/// </summary>
	private void m_tbPositionX_P1_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			e.Handled = true;
		else
			e.Handled = false;
	}

	private void m_tbPositionY_P1_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			e.Handled = true;
		else
			e.Handled = false;
	}

	private void m_tbImageNoP2_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			e.Handled = true;
		else
			e.Handled = false;
	}

	private void m_tbPositionX_P2_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			e.Handled = true;
		else
			e.Handled = false;
	}

	private void m_tbPositionY_P2_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			e.Handled = true;
		else
			e.Handled = false;
	}

	#endregion
	}
}
