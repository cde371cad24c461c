/*
 * Provides an editing form for a three-point angle measurement, covering a name, three points and
 * a colour. The constructor stores the angle and the full measurement list, builds the controls,
 * then InitializeControls sets the captions, fills the three point combo boxes and copies the
 * angle's current values into the fields. Each text, selection or colour change re-runs
 * EnableButtons to enable or disable Ok and Apply. Ok and Apply both write the fields back through
 * UpdateMeasurementObject. Ok then closes with DialogResult.OK, while Apply raises ApplyEvent and
 * keeps the form open.
 */
using DevExpress.XtraEditors;
using Velsalor.Application;
using Velsalor.DotNet.WinForm;
using Velsalor.Measurement;
using Velsalor.Resource;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Point = Velsalor.Measurement.Point;

namespace Velsalor
{
    /// <summary>
    /// This UI class handles the construction of an joint angle measurement angle
    /// </summary>
    public class ui_measurement_angle : System.Windows.Forms.Form
    {
        #region Members
        /// <summary>
        /// The angle being edited. ActualizeData reads it and UpdateMeasurementObject changes it in
        /// place. When it is null, the fields show defaults and nothing is written back.
        /// </summary>
        private Measurement.Angle m_measurement_angle = null;
        /// <summary>
        /// The full ordered measurement list. Only Point entries that come before
        /// m_measurement_angle become selectable references in the combo boxes.
        /// </summary>
        private System.Collections.Generic.List<Measurement.Measurement> m_measurements = null;

        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOk;
        private TableLayoutPanel m_tableLayoutPanel;
        private Label m_lbName;
        private Label m_lbPoint1;
        private Label m_lbPositionP1X;
        private Label m_lbPositionP1Y;
        private Label m_lbPoint2;
        private Label m_lbPositionP2X;
        private Label m_lbPositionP2Y;
        private Label m_lbColor;
        private TextBox m_tbName;
        private TextBox m_tbPositionX_P1;
        private TextBox m_tbPositionY_P1;
        private TextBox m_tbPositionX_P2;
        private TextBox m_tbPositionY_P2;
        private ColorPickEdit m_colorPicker;
        private Velsalor.Application.Logging m_logger;
        private ComboBox m_cbPoint1;
        private ComboBox m_cbPoint2;
        // Reference
        private Label m_lbPoint3;
        private Label m_lbPositionP3X;
        private Label m_lbPositionP3Y;
        private ComboBox m_cbPoint3;
        private TextBox m_tbPositionX_P3;
        private TextBox m_tbPositionY_P3;
        // Apply
        private Button m_btnApply;
        /// <summary>
        /// Working copy of the colour. ActualizeData loads it from the angle, and it is refreshed
        /// from the picker just before being written back.
        /// </summary>
        private Color m_color;
        /// <summary>
        /// Container released in Dispose when disposing is true. Nothing shown here adds components
        /// to it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region Properties
        /// <summary>
        /// Notify apply event
        /// </summary>
        /// <param name="sender">Object which raise event</param>
        public delegate void ApplyEventHandler(Object sender);

        /// <summary>
        /// Apply event
        /// </summary>
        public event ApplyEventHandler ApplyEvent;
        #endregion

        #region Constructor
        /// <summary>
        /// Joint Angle UI class constructor
        /// </summary>
        /// <param name="measurement">Measurement Joint Ankle object</param>
        /// <param name="measurements">Measurement Object List</param>
        public ui_measurement_angle(Measurement.Angle measurement, System.Collections.Generic.List<Measurement.Measurement> measurements, Velsalor.Application.Logging logger)
        {
            m_measurement_angle = measurement;
            m_measurements = measurements;
            m_logger = logger;

            // Must run before InitializeControls, which sets captions and items on the controls
            // created here.
            InitializeComponent();
            InitializeControls();
        }
        #endregion

        // Dispose
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path releases the component container. base.Dispose runs in both
            // branches.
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
                    // Running in finally means the base form is still disposed if releasing the
                    // container throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Methods
        /// <summary>
        /// Initialize the visible controls
        /// </summary>
        private void InitializeControls()
        {
            // Each caption is looked up by resource key with an English fallback, replacing the
            // placeholder texts set when the controls are created. Field labels get a trailing
            // colon.
            this.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_TITLE", "Measurement Angle");
            m_lbName.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_NAME", "Name") + ":";
            m_lbPoint1.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POINT_1", "Point 1") + ":";
            m_lbPositionP1X.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POSITION_X_POINT_1", "P1 Position X") + ":";
            m_lbPositionP1Y.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POSITION_Y_POINT_1", "P1 Position Y") + ":";
            m_lbPoint2.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POINT_2", "Intersection") + ":";
            m_lbPositionP2X.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POSITION_X_POINT_2", "Intersection Position X") + ":";
            m_lbPositionP2Y.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POSITION_Y_POINT_2", "Intersection Position Y") + ":";
            m_lbPoint3.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POINT_3", "Point 3") + ":";
            m_lbPositionP3X.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POSITION_X_POINT_3", "P3 Position X") + ":";
            m_lbPositionP3Y.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_POSITION_Y_POINT_3", "P3 Position Y") + ":";
            m_lbColor.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_MEASUREMENT_ANGLE_COLOR", "Color") + ":";
            this.m_btnOk.Text = Velsalor.Resource.Localization.GetString("RSTR_OK", "Ok");
            this.m_btnApply.Text = Velsalor.Resource.Localization.GetString("RSTR_APPLY", "Apply");
            this.m_btnCancel.Text = Velsalor.Resource.Localization.GetString("RSTR_CANCEL", "Cancel");

            // m_color still holds its default value here. ActualizeData then replaces it with the
            // angle's colour or with black.
            m_colorPicker.Color = this.m_color;
            // The combo boxes are filled before ActualizeData because it selects items by
            // searching their contents.
            FillComboBoxP1();
            FillComboBoxP2();
            FillComboBoxP3();
            ActualizeData();
            // Setting the text boxes in ActualizeData fires the TextChanged handlers, which can
            // enable the buttons. Disabling them afterwards keeps both off until the user makes an
            // edit.
            m_btnOk.Enabled = false;
            m_btnApply.Enabled = false;
        }

        /// <summary>
        /// Copy data from measurement object (private m_measurement_angle)
        /// to the edit data fields.
        /// </summary>
        private void ActualizeData()
        {
            // For each point the angle is asked whether it references another measurement. If it
            // does, the matching combo item is selected and the coordinate boxes are filled but
            // locked. Otherwise the null-pointer "None" item is selected and the boxes stay
            // editable.
            Angle tempMeasurement = this.m_measurement_angle;
            if (tempMeasurement != null)
            {
                // Measurement object is created.
                // Fill the visible fields with data from measurement object.
                this.m_tbName.Text = tempMeasurement.Name;

                if (this.m_measurement_angle.IsP1Reference())
                {
                    // P1 is a reference point.
                    for (int i = 0; i < this.m_cbPoint1.Items.Count; i++)
                    {
                        ComboBoxPtrItem comboPtrItem = (ComboBoxPtrItem)this.m_cbPoint1.Items[i];
                        // Items are matched by reference identity against the angle's current P1.
                        // A point object that is not among the listed items leaves the combo box
                        // selection unchanged.
                        if (comboPtrItem.Pointer() == this.m_measurement_angle.P1)
                        {
                            this.m_cbPoint1.SelectedItem = comboPtrItem;
                            break;
                        }
                    }
                    // Coordinates are shown as plain integer text by string concatenation, so X =
                    // 120 becomes "120".
                    this.m_tbPositionX_P1.Text = "" + this.m_measurement_angle.P1.X;
                    this.m_tbPositionY_P1.Text = "" + this.m_measurement_angle.P1.Y;
                    this.m_tbPositionX_P1.Enabled = false;
                    this.m_tbPositionY_P1.Enabled = false;
                }
                else
                {
                    // P1 is not a reference point and may be changed by the user.
                    for (int i = 0; i < this.m_cbPoint1.Items.Count; i++)
                    {
                        ComboBoxPtrItem comboPtrItem = (ComboBoxPtrItem)this.m_cbPoint1.Items[i];
                        if (comboPtrItem.Pointer() == null)
                        {
                            this.m_cbPoint1.SelectedItem = comboPtrItem;
                            break;
                        }
                    }
                    this.m_tbPositionX_P1.Text = "" + this.m_measurement_angle.P1.X;
                    this.m_tbPositionY_P1.Text = "" + this.m_measurement_angle.P1.Y;
                    this.m_tbPositionX_P1.Enabled = true;
                    this.m_tbPositionY_P1.Enabled = true;
                }

                if (this.m_measurement_angle.IsP2Reference())
                {
                    // P2 is a reference point.
                    for (int i = 0; i < this.m_cbPoint1.Items.Count; i++)
                    {
                        ComboBoxPtrItem comboPtrItem = (ComboBoxPtrItem)this.m_cbPoint2.Items[i];
                        if (comboPtrItem.Pointer() == this.m_measurement_angle.P2)
                        {
                            this.m_cbPoint2.SelectedItem = comboPtrItem;
                            break;
                        }
                    }
                    this.m_tbPositionX_P2.Text = "" + this.m_measurement_angle.P2.X;
                    this.m_tbPositionY_P2.Text = "" + this.m_measurement_angle.P2.Y;
                    this.m_tbPositionX_P2.Enabled = false;
                    this.m_tbPositionY_P2.Enabled = false;
                }
                else
                {
                    // P2 is not a reference point and may be changed by the user.
                    for (int i = 0; i < this.m_cbPoint2.Items.Count; i++)
                    {
                        ComboBoxPtrItem comboPtrItem = (ComboBoxPtrItem)this.m_cbPoint2.Items[i];
                        if (comboPtrItem.Pointer() == null)
                        {
                            this.m_cbPoint2.SelectedItem = comboPtrItem;
                            break;
                        }
                    }

                    this.m_tbPositionX_P2.Text = "" + this.m_measurement_angle.P2.X;
                    this.m_tbPositionY_P2.Text = "" + this.m_measurement_angle.P2.Y;
                    this.m_tbPositionX_P2.Enabled = true;
                    this.m_tbPositionY_P2.Enabled = true;
                }


                if (this.m_measurement_angle.IsP3Reference())
                {
                    // P3 is a reference point.
                    for (int i = 0; i < this.m_cbPoint3.Items.Count; i++)
                    {
                        ComboBoxPtrItem comboPtrItem = (ComboBoxPtrItem)this.m_cbPoint3.Items[i];
                        if (comboPtrItem.Pointer() == this.m_measurement_angle.P3)
                        {
                            this.m_cbPoint3.SelectedItem = comboPtrItem;
                            break;
                        }
                    }
                    this.m_tbPositionX_P3.Text = "" + this.m_measurement_angle.P3.X;
                    this.m_tbPositionY_P3.Text = "" + this.m_measurement_angle.P3.Y;
                    this.m_tbPositionX_P3.Enabled = false;
                    this.m_tbPositionY_P3.Enabled = false;
                }
                else
                {
                    // P3 is not a reference point and may be changed by the user.
                    for (int i = 0; i < this.m_cbPoint3.Items.Count; i++)
                    {
                        ComboBoxPtrItem comboPtrItem = (ComboBoxPtrItem)this.m_cbPoint3.Items[i];
                        if (comboPtrItem.Pointer() == null)
                        {
                            this.m_cbPoint3.SelectedItem = comboPtrItem;
                            break;
                        }
                    }
                    this.m_tbPositionX_P3.Text = "" + this.m_measurement_angle.P3.X;
                    this.m_tbPositionY_P3.Text = "" + this.m_measurement_angle.P3.Y;
                    this.m_tbPositionX_P3.Enabled = true;
                    this.m_tbPositionY_P3.Enabled = true;
                }

                // The colour goes through m_color so that UpdateMeasurementObject and the picker
                // start from the same value.
                Color tempColor = this.m_measurement_angle.Color;
                this.m_color = tempColor;
                this.m_colorPicker.Color = this.m_color;
            }
            else
            {
                // Measurement object is not created.
                // There are no data available to show in visible fields.
                // Use default values for measurement data.
                this.m_tbName.Text = "";
                // Index -1 clears the selection. UpdateMeasurementObject skips any point whose
                // combo box has no selection.
                this.m_cbPoint1.SelectedIndex = -1;
                this.m_tbPositionX_P1.Text = "0";
                this.m_tbPositionY_P1.Text = "0";
                this.m_cbPoint2.SelectedIndex = -1;
                this.m_tbPositionX_P2.Text = "0";
                this.m_tbPositionY_P2.Text = "0";
                this.m_cbPoint3.SelectedIndex = -1;
                this.m_tbPositionX_P3.Text = "0";
                this.m_tbPositionY_P3.Text = "0";
                Color tempColor = Color.Black;
                this.m_color = tempColor;
                this.m_colorPicker.Color = this.m_color;
            }
        }


        /// <summary>
        /// Add "None" to the combo box. And add all measurement point items
        /// which comes before the measurement angle to the combo box.
        /// </summary>
        private void FillComboBoxP1()
        {
            // Example: with measurements [PointA, Line, PointB, angle, PointC], the items end up
            // as PointA at 0, PointB at 1 and "None" at 2. This is because each point is inserted
            // ahead of "None" at a growing index. PointC follows the angle and is left out. If the
            // angle is not in the list at all, every Point in it is added.
            ComboBoxPtrItem CPtrItemNone = new ComboBoxPtrItem("None", null);
            this.m_cbPoint1.Items.Insert(0, CPtrItemNone);
            int newIndex = 0;
            for (int i = 0; i < m_measurements.Count; i++)
            {
                // Loop until the measurement angle is found, because we only want to
                // add point items which are before this angle.
                if (m_measurements[i] == m_measurement_angle) break;
                // Measurements that are not a Point yield null from the as-cast and are skipped
                // without advancing newIndex.
                Point tempPoint = m_measurements[i] as Point;
                if (tempPoint != null)
                {
                    // The item shows the point's Name and carries the Point object itself, which
                    // UpdateMeasurementObject casts back from Pointer().
                    this.m_cbPoint1.Items.Insert(newIndex, new ComboBoxPtrItem(tempPoint.Name, tempPoint));
                    newIndex++;
                }
            }
        }


        /// <summary>
        /// Add "None" to the combo box. And add all measurement point items
        /// which comes before the measurement angle to the combo box.
        /// </summary>
        private void FillComboBoxP2()
        {
            // Same fill as FillComboBoxP1, applied to the second (intersection) combo box.
            ComboBoxPtrItem CPtrItemNone = new ComboBoxPtrItem("None", null);
            this.m_cbPoint2.Items.Insert(0, CPtrItemNone);
            int newIndex = 0;
            for (int i = 0; i < m_measurements.Count; i++)
            {
                // Loop until the measurement angle is found, because we only want to
                // add point items which are before this angle.
                if (m_measurements[i] == m_measurement_angle) break;
                Point tempPoint = m_measurements[i] as Point;
                if (tempPoint != null)
                {
                    this.m_cbPoint2.Items.Insert(newIndex, new ComboBoxPtrItem(tempPoint.Name, tempPoint));
                    newIndex++;
                }
            }
        }


        /// <summary>
        /// Add "None" to the combo box. And add all measurement point items
        /// which comes before the measurement angle to the combo box.
        /// </summary>
        private void FillComboBoxP3()
        {
            // Same fill as FillComboBoxP1, applied to the third combo box.
            ComboBoxPtrItem CPtrItemNone = new ComboBoxPtrItem("None", null);
            this.m_cbPoint3.Items.Insert(0, CPtrItemNone);
            int newIndex = 0;
            for (int i = 0; i < m_measurements.Count; i++)
            {
                // Loop until the measurement angle is found, because we only want to
                // add point items which are before this angle.
                if (m_measurements[i] == m_measurement_angle) break;
                Point tempPoint = m_measurements[i] as Point;
                if (tempPoint != null)
                {
                    this.m_cbPoint3.Items.Insert(newIndex, new ComboBoxPtrItem(tempPoint.Name, tempPoint));
                    newIndex++;
                }
            }
        }


        /// <summary>
        /// Transfer data from edit fields to the measurement object
        /// (private m_measurement_angle).
        /// The caller needs to make sure the edit fields are filled with valid values.
        /// </summary>
        private void UpdateMeasurementObject()
        {
            // The picker's colour is taken even when there is no angle, so m_color holds the last
            // confirmed choice.
            this.m_color = this.m_colorPicker.Color;
            if (m_measurement_angle != null)
            {
                // Transfer the data from edit fields to the measurement object.
                // Note: The user cannot change the position if the point is a reference.
                // Angle
                m_measurement_angle.Name = this.m_tbName.Text;
                // Point1
                if (this.m_cbPoint1.SelectedIndex >= 0)
                {   // The combobox is filled with values
                    // With nothing selected (SelectedIndex -1), the whole P1 block is skipped and
                    // P1 keeps its current value.
                    ComboBoxPtrItem cPtrItem = (ComboBoxPtrItem)this.m_cbPoint1.Items[this.m_cbPoint1.SelectedIndex];
                    // A non-null pointer means a listed Point was chosen. A null pointer means the
                    // "None" item, which means free coordinates.
                    if (cPtrItem.Pointer() != null)
                    {
                        // Select reference
                        if (m_measurement_angle.IsP1Reference())
                        {
                            // Relase old pointer
                            m_measurement_angle.P1.TopLevel = true;
                        }
                        // Add new pointer
                        Point tempPoint = (Point)cPtrItem.Pointer();
                        // The newly referenced point gets TopLevel false. Any point it replaces
                        // first gets TopLevel true back. The flag therefore follows whether this
                        // angle is currently using that point.
                        tempPoint.TopLevel = false;
                        m_measurement_angle.P1 = tempPoint;
                    }
                    else
                    {
                        // Select coordinates
                        if (m_measurement_angle.IsP1Reference())
                        {
                            // Relase old pointer
                            m_measurement_angle.P1.TopLevel = true;
                        }
                        // Add new pointer
                        m_measurement_angle.P1 = null;
                        // The typed coordinates are applied only if P1 reads back as a non-null
                        // point after being set to null.
                        Point tempPoint = m_measurement_angle.P1;
                        if (tempPoint != null)
                        {
                            Int32 value;
                            // TryParse leaves the coordinate unchanged on text it cannot parse.
                            // Examples are pasted letters or "99999999999", which exceeds the
                            // Int32 range. Text such as "42" sets the value to 42.
                            if (Int32.TryParse(this.m_tbPositionX_P1.Text, out value)) tempPoint.X = value;
                            if (Int32.TryParse(this.m_tbPositionY_P1.Text, out value)) tempPoint.Y = value;
                        }
                    }
                }

                // Point2
                if (this.m_cbPoint2.SelectedIndex >= 0)
                {	// The combobox is filled with values
                    // Same reference-or-coordinates handling as P1, applied to P2 and its combo
                    // box.
                    ComboBoxPtrItem cPtrItem = (ComboBoxPtrItem)this.m_cbPoint2.Items[this.m_cbPoint2.SelectedIndex];
                    if (cPtrItem.Pointer() != null)
                    {
                        // Select reference
                        if (m_measurement_angle.IsP2Reference())
                        {
                            // Relase old pointer
                            m_measurement_angle.P2.TopLevel = true;
                        }
                        // Add new pointer
                        Point tempPoint = (Point)cPtrItem.Pointer();
                        tempPoint.TopLevel = false;
                        m_measurement_angle.P2 = tempPoint;
                    }
                    else
                    {
                        // Select coordinates
                        if (m_measurement_angle.IsP2Reference())
                        {
                            // Relase old pointer
                            m_measurement_angle.P2.TopLevel = true;
                        }
                        // Add new pointer
                        m_measurement_angle.P2 = null;
                        Point tempPoint = m_measurement_angle.P2;
                        if (tempPoint != null)
                        {
                            Int32 value;
                            if (Int32.TryParse(this.m_tbPositionX_P2.Text, out value)) tempPoint.X = value;
                            if (Int32.TryParse(this.m_tbPositionY_P2.Text, out value)) tempPoint.Y = value;
                        }
                    }
                }

                // Point3
                if (this.m_cbPoint3.SelectedIndex >= 0)
                {   // The combobox is filled with values
                    // Same reference-or-coordinates handling as P1, applied to P3 and its combo
                    // box.
                    ComboBoxPtrItem cPtrItem = (ComboBoxPtrItem)this.m_cbPoint3.Items[this.m_cbPoint3.SelectedIndex];
                    if (cPtrItem.Pointer() != null)
                    {
                        // Select reference
                        if (m_measurement_angle.IsP3Reference())
                        {
                            // Relase old pointer
                            m_measurement_angle.P3.TopLevel = true;
                        }
                        // Add new pointer
                        Point tempPoint = (Point)cPtrItem.Pointer();
                        tempPoint.TopLevel = false;
                        m_measurement_angle.P3 = tempPoint;
                    }
                    else
                    {
                        // Select coordinates
                        if (m_measurement_angle.IsP3Reference())
                        {
                            // Relase old pointer
                            m_measurement_angle.P3.TopLevel = true;
                        }
                        // Add new pointer
                        m_measurement_angle.P3 = null;
                        Point tempPoint = m_measurement_angle.P3;
                        if (tempPoint != null)
                        {
                            Int32 value;
                            if (Int32.TryParse(this.m_tbPositionX_P3.Text, out value)) tempPoint.X = value;
                            if (Int32.TryParse(this.m_tbPositionY_P3.Text, out value)) tempPoint.Y = value;
                        }
                    }
                }

                // Color
                m_measurement_angle.Color = this.m_color;
            }
        }


        /// <summary>
        /// Enable the button, depending on the data that are specified
        /// by the user.
        /// </summary>
        /// <returns>True if all required fields are filled</returns>
        private Boolean EnableButtons()
        {
            // Only the name and the six coordinate boxes are checked for being non-empty; the
            // combo selections and the colour do not affect the result. Example: name "Knee" with
            // every coordinate "0" gives true, and clearing P2's Y box then gives false.
            if ((this.m_tbName.Text.Length > 0)
                &&
                (this.m_tbPositionX_P1.Text.Length > 0)
                &&
                (this.m_tbPositionY_P1.Text.Length > 0)
                &&
                (this.m_tbPositionX_P2.Text.Length > 0)
                &&
                (this.m_tbPositionY_P2.Text.Length > 0)
                &&
                (this.m_tbPositionX_P3.Text.Length > 0)
                &&
                (this.m_tbPositionY_P3.Text.Length > 0))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion


        /// <summary>
        /// Creates the controls and lays them out in an 11-row, two-column table. The rows hold the
        /// name, then for each point a combo row followed by X and Y rows, and the colour in the
        /// last row. Ok is the accept button and Cancel the cancel button, so Enter and Escape
        /// trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbName = new System.Windows.Forms.Label();
            this.m_lbPoint1 = new System.Windows.Forms.Label();
            this.m_lbPositionP1X = new System.Windows.Forms.Label();
            this.m_lbPositionP1Y = new System.Windows.Forms.Label();
            this.m_lbPoint2 = new System.Windows.Forms.Label();
            this.m_lbPositionP2X = new System.Windows.Forms.Label();
            this.m_lbPositionP2Y = new System.Windows.Forms.Label();
            this.m_lbColor = new System.Windows.Forms.Label();
            this.m_tbName = new System.Windows.Forms.TextBox();
            this.m_tbPositionX_P1 = new System.Windows.Forms.TextBox();
            this.m_tbPositionY_P1 = new System.Windows.Forms.TextBox();
            this.m_tbPositionX_P2 = new System.Windows.Forms.TextBox();
            this.m_tbPositionY_P2 = new System.Windows.Forms.TextBox();
            this.m_colorPicker = new DevExpress.XtraEditors.ColorPickEdit();
            this.m_cbPoint1 = new System.Windows.Forms.ComboBox();
            this.m_cbPoint2 = new System.Windows.Forms.ComboBox();
            this.m_lbPoint3 = new System.Windows.Forms.Label();
            this.m_lbPositionP3X = new System.Windows.Forms.Label();
            this.m_lbPositionP3Y = new System.Windows.Forms.Label();
            this.m_cbPoint3 = new System.Windows.Forms.ComboBox();
            this.m_tbPositionX_P3 = new System.Windows.Forms.TextBox();
            this.m_tbPositionY_P3 = new System.Windows.Forms.TextBox();
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPicker.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(267, 309);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 15;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.Enabled = false;
            this.m_btnOk.Location = new System.Drawing.Point(105, 309);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 14;
            this.m_btnOk.Text = "%OK%";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_tableLayoutPanel
            // 
            this.m_tableLayoutPanel.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.m_tableLayoutPanel.AutoSize = true;
            this.m_tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tableLayoutPanel.ColumnCount = 2;
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.Controls.Add(this.m_lbName, 0, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPoint1, 0, 1);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP1X, 0, 2);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP1Y, 0, 3);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPoint2, 0, 4);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP2X, 0, 5);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP2Y, 0, 6);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbColor, 0, 10);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbName, 1, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX_P1, 1, 2);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY_P1, 1, 3);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX_P2, 1, 5);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY_P2, 1, 6);
            this.m_tableLayoutPanel.Controls.Add(this.m_colorPicker, 1, 10);
            this.m_tableLayoutPanel.Controls.Add(this.m_cbPoint1, 1, 1);
            this.m_tableLayoutPanel.Controls.Add(this.m_cbPoint2, 1, 4);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPoint3, 0, 7);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP3X, 0, 8);
            this.m_tableLayoutPanel.Controls.Add(this.m_lbPositionP3Y, 0, 9);
            this.m_tableLayoutPanel.Controls.Add(this.m_cbPoint3, 1, 7);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionX_P3, 1, 8);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPositionY_P3, 1, 9);
            this.m_tableLayoutPanel.Location = new System.Drawing.Point(12, 12);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            this.m_tableLayoutPanel.RowCount = 11;
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.Size = new System.Drawing.Size(330, 289);
            this.m_tableLayoutPanel.TabIndex = 17;
            // 
            // m_lbName
            // 
            this.m_lbName.AutoSize = true;
            this.m_lbName.Location = new System.Drawing.Point(3, 0);
            this.m_lbName.Name = "m_lbName";
            this.m_lbName.Size = new System.Drawing.Size(54, 13);
            this.m_lbName.TabIndex = 0;
            this.m_lbName.Text = "%NAME%";
            // 
            // m_lbPoint1
            // 
            this.m_lbPoint1.AutoSize = true;
            this.m_lbPoint1.Location = new System.Drawing.Point(3, 26);
            this.m_lbPoint1.Name = "m_lbPoint1";
            this.m_lbPoint1.Size = new System.Drawing.Size(68, 13);
            this.m_lbPoint1.TabIndex = 3;
            this.m_lbPoint1.Text = "%POINT_1%";
            // 
            // m_lbPositionP1X
            // 
            this.m_lbPositionP1X.AutoSize = true;
            this.m_lbPositionP1X.Location = new System.Drawing.Point(3, 53);
            this.m_lbPositionP1X.Name = "m_lbPositionP1X";
            this.m_lbPositionP1X.Size = new System.Drawing.Size(106, 13);
            this.m_lbPositionP1X.TabIndex = 4;
            this.m_lbPositionP1X.Text = "%POSITION_P1_X%";
            // 
            // m_lbPositionP1Y
            // 
            this.m_lbPositionP1Y.AutoSize = true;
            this.m_lbPositionP1Y.Location = new System.Drawing.Point(3, 79);
            this.m_lbPositionP1Y.Name = "m_lbPositionP1Y";
            this.m_lbPositionP1Y.Size = new System.Drawing.Size(106, 13);
            this.m_lbPositionP1Y.TabIndex = 5;
            this.m_lbPositionP1Y.Text = "%POSITION_P1_Y%";
            // 
            // m_lbPoint2
            // 
            this.m_lbPoint2.AutoSize = true;
            this.m_lbPoint2.Location = new System.Drawing.Point(3, 105);
            this.m_lbPoint2.Name = "m_lbPoint2";
            this.m_lbPoint2.Size = new System.Drawing.Size(68, 13);
            this.m_lbPoint2.TabIndex = 6;
            this.m_lbPoint2.Text = "%POINT_2%";
            // 
            // m_lbPositionP2X
            // 
            this.m_lbPositionP2X.AutoSize = true;
            this.m_lbPositionP2X.Location = new System.Drawing.Point(3, 132);
            this.m_lbPositionP2X.Name = "m_lbPositionP2X";
            this.m_lbPositionP2X.Size = new System.Drawing.Size(98, 13);
            this.m_lbPositionP2X.TabIndex = 7;
            this.m_lbPositionP2X.Text = "%POSITION_P2_X";
            // 
            // m_lbPositionP2Y
            // 
            this.m_lbPositionP2Y.AutoSize = true;
            this.m_lbPositionP2Y.Location = new System.Drawing.Point(3, 158);
            this.m_lbPositionP2Y.Name = "m_lbPositionP2Y";
            this.m_lbPositionP2Y.Size = new System.Drawing.Size(106, 13);
            this.m_lbPositionP2Y.TabIndex = 8;
            this.m_lbPositionP2Y.Text = "%POSITION_P2_Y%";
            // 
            // m_lbColor
            // 
            this.m_lbColor.AutoSize = true;
            this.m_lbColor.Location = new System.Drawing.Point(3, 263);
            this.m_lbColor.Name = "m_lbColor";
            this.m_lbColor.Size = new System.Drawing.Size(60, 13);
            this.m_lbColor.TabIndex = 9;
            this.m_lbColor.Text = "%COLOR%";
            // 
            // m_tbName
            // 
            this.m_tbName.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.m_tbName.Location = new System.Drawing.Point(115, 3);
            this.m_tbName.Name = "m_tbName";
            this.m_tbName.Size = new System.Drawing.Size(212, 20);
            this.m_tbName.TabIndex = 10;
            this.m_tbName.TextChanged += new System.EventHandler(this.m_tbName_TextChanged);
            // 
            // m_tbPositionX_P1
            // 
            this.m_tbPositionX_P1.Location = new System.Drawing.Point(115, 56);
            this.m_tbPositionX_P1.Name = "m_tbPositionX_P1";
            this.m_tbPositionX_P1.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionX_P1.TabIndex = 13;
            this.m_tbPositionX_P1.TextChanged += new System.EventHandler(this.m_tbPositionX_P1_TextChanged);
            this.m_tbPositionX_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionX_P1_KeyPress);
            // 
            // m_tbPositionY_P1
            // 
            this.m_tbPositionY_P1.Location = new System.Drawing.Point(115, 82);
            this.m_tbPositionY_P1.Name = "m_tbPositionY_P1";
            this.m_tbPositionY_P1.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionY_P1.TabIndex = 14;
            this.m_tbPositionY_P1.TextChanged += new System.EventHandler(this.m_tbPositionY_P1_TextChanged);
            this.m_tbPositionY_P1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionY_P1_KeyPress);
            // 
            // m_tbPositionX_P2
            // 
            this.m_tbPositionX_P2.Location = new System.Drawing.Point(115, 135);
            this.m_tbPositionX_P2.Name = "m_tbPositionX_P2";
            this.m_tbPositionX_P2.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionX_P2.TabIndex = 15;
            this.m_tbPositionX_P2.TextChanged += new System.EventHandler(this.m_tbPositionX_P2_TextChanged);
            this.m_tbPositionX_P2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionX_P2_KeyPress);
            // 
            // m_tbPositionY_P2
            // 
            this.m_tbPositionY_P2.Location = new System.Drawing.Point(115, 161);
            this.m_tbPositionY_P2.Name = "m_tbPositionY_P2";
            this.m_tbPositionY_P2.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionY_P2.TabIndex = 16;
            this.m_tbPositionY_P2.TextChanged += new System.EventHandler(this.m_tbPositionY_P2_TextChanged);
            this.m_tbPositionY_P2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionY_P2_KeyPress);
            // 
            // m_colorPicker
            // 
            this.m_colorPicker.EditValue = System.Drawing.Color.Empty;
            this.m_colorPicker.Location = new System.Drawing.Point(115, 266);
            this.m_colorPicker.Name = "m_colorPicker";
            this.m_colorPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_colorPicker.Size = new System.Drawing.Size(144, 20);
            this.m_colorPicker.TabIndex = 17;
            this.m_colorPicker.ColorChanged += new System.EventHandler(this.m_colorPicker_ColorChanged);
            // 
            // m_cbPoint1
            // 
            this.m_cbPoint1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cbPoint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbPoint1.FormattingEnabled = true;
            this.m_cbPoint1.Location = new System.Drawing.Point(115, 29);
            this.m_cbPoint1.Name = "m_cbPoint1";
            this.m_cbPoint1.Size = new System.Drawing.Size(212, 21);
            this.m_cbPoint1.TabIndex = 18;
            this.m_cbPoint1.SelectedIndexChanged += new System.EventHandler(this.m_cbPoint1_SelectedIndexChanged);
            // 
            // m_cbPoint2
            // 
            this.m_cbPoint2.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.m_cbPoint2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbPoint2.FormattingEnabled = true;
            this.m_cbPoint2.Location = new System.Drawing.Point(115, 108);
            this.m_cbPoint2.Name = "m_cbPoint2";
            this.m_cbPoint2.Size = new System.Drawing.Size(212, 21);
            this.m_cbPoint2.TabIndex = 19;
            this.m_cbPoint2.SelectedIndexChanged += new System.EventHandler(this.m_cbPoint2_SelectedIndexChanged);
            // 
            // m_lbPoint3
            // 
            this.m_lbPoint3.AutoSize = true;
            this.m_lbPoint3.Location = new System.Drawing.Point(3, 184);
            this.m_lbPoint3.Name = "m_lbPoint3";
            this.m_lbPoint3.Size = new System.Drawing.Size(68, 13);
            this.m_lbPoint3.TabIndex = 20;
            this.m_lbPoint3.Text = "%POINT_3%";
            // 
            // m_lbPositionP3X
            // 
            this.m_lbPositionP3X.AutoSize = true;
            this.m_lbPositionP3X.Location = new System.Drawing.Point(3, 211);
            this.m_lbPositionP3X.Name = "m_lbPositionP3X";
            this.m_lbPositionP3X.Size = new System.Drawing.Size(106, 13);
            this.m_lbPositionP3X.TabIndex = 21;
            this.m_lbPositionP3X.Text = "%POSITION_P3_X%";
            // 
            // m_lbPositionP3Y
            // 
            this.m_lbPositionP3Y.AutoSize = true;
            this.m_lbPositionP3Y.Location = new System.Drawing.Point(3, 237);
            this.m_lbPositionP3Y.Name = "m_lbPositionP3Y";
            this.m_lbPositionP3Y.Size = new System.Drawing.Size(106, 13);
            this.m_lbPositionP3Y.TabIndex = 22;
            this.m_lbPositionP3Y.Text = "%POSITION_P3_Y%";
            // 
            // m_cbPoint3
            // 
            this.m_cbPoint3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cbPoint3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbPoint3.FormattingEnabled = true;
            this.m_cbPoint3.Location = new System.Drawing.Point(115, 187);
            this.m_cbPoint3.Name = "m_cbPoint3";
            this.m_cbPoint3.Size = new System.Drawing.Size(212, 21);
            this.m_cbPoint3.TabIndex = 23;
            this.m_cbPoint3.SelectedIndexChanged += new System.EventHandler(this.m_cbPoint3_SelectedIndexChanged);
            // 
            // m_tbPositionX_P3
            // 
            this.m_tbPositionX_P3.Location = new System.Drawing.Point(115, 214);
            this.m_tbPositionX_P3.Name = "m_tbPositionX_P3";
            this.m_tbPositionX_P3.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionX_P3.TabIndex = 24;
            this.m_tbPositionX_P3.TextChanged += new System.EventHandler(this.m_tbPositionP3X_TextChanged);
            this.m_tbPositionX_P3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionX_P3_KeyPress);
            // 
            // m_tbPositionY_P3
            // 
            this.m_tbPositionY_P3.Location = new System.Drawing.Point(115, 240);
            this.m_tbPositionY_P3.Name = "m_tbPositionY_P3";
            this.m_tbPositionY_P3.Size = new System.Drawing.Size(52, 20);
            this.m_tbPositionY_P3.TabIndex = 25;
            this.m_tbPositionY_P3.TextChanged += new System.EventHandler(this.m_tbPositionP3Y_TextChanged);
            this.m_tbPositionY_P3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbPositionY_P3_KeyPress);
            // 
            // m_btnApply
            // 
            this.m_btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnApply.Location = new System.Drawing.Point(186, 309);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Size = new System.Drawing.Size(75, 23);
            this.m_btnApply.TabIndex = 18;
            this.m_btnApply.Text = "%APPLY%";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // ui_measurement_angle
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 344);
            this.Controls.Add(this.m_btnApply);
            this.Controls.Add(this.m_tableLayoutPanel);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ui_measurement_angle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%MEASUREMENT_ANGLE%";
            this.TopMost = true;
            this.m_tableLayoutPanel.ResumeLayout(false);
            this.m_tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorPicker.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Writes the fields back before setting DialogResult.OK, so a caller reading the angle
        /// after the dialog returns sees the edits.
        /// </summary>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            UpdateMeasurementObject();
            // Setting DialogResult ends a modal ShowDialog with OK. Close also covers a form shown
            // modeless.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// Writes the fields back and notifies subscribers, with this form as sender. The form
        /// stays open, so further edits can be applied again.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            UpdateMeasurementObject();
            // Raising the event only when there is a subscriber avoids invoking a null delegate.
            if (ApplyEvent != null)
            {
                ApplyEvent(this);
            }
        }


        /// <summary>
        /// Nothing is written back, so the angle keeps whatever the last Apply stored. The button
        /// also carries DialogResult.Cancel, set when the controls are created.
        /// </summary>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void m_tbName_TextChanged(object sender, EventArgs e)
        {
            // Each text handler re-evaluates EnableButtons and gives Ok and Apply the same state,
            // so they are always enabled or disabled together.
            Boolean enableButtons = EnableButtons();
            this.m_btnOk.Enabled = enableButtons;
            this.m_btnApply.Enabled = enableButtons;
        }


        private void m_tbPositionX_P1_TextChanged(object sender, EventArgs e)
        {
            Boolean enableButtons = EnableButtons();
            this.m_btnOk.Enabled = enableButtons;
            this.m_btnApply.Enabled = enableButtons;
        }


        private void m_tbPositionY_P1_TextChanged(object sender, EventArgs e)
        {
            Boolean enableButtons = EnableButtons();
            this.m_btnOk.Enabled = enableButtons;
            this.m_btnApply.Enabled = enableButtons;
        }


        private void m_tbPositionX_P2_TextChanged(object sender, EventArgs e)
        {
            Boolean enableButtons = EnableButtons();
            this.m_btnOk.Enabled = enableButtons;
            this.m_btnApply.Enabled = enableButtons;
        }


        private void m_tbPositionY_P2_TextChanged(object sender, EventArgs e)
        {
            Boolean enableButtons = EnableButtons();
            this.m_btnOk.Enabled = enableButtons;
            this.m_btnApply.Enabled = enableButtons;
        }


        private void m_tbPositionP3X_TextChanged(object sender, EventArgs e)
        {
            Boolean enableButtons = EnableButtons();
            this.m_btnOk.Enabled = enableButtons;
            this.m_btnApply.Enabled = enableButtons;
        }


        private void m_tbPositionP3Y_TextChanged(object sender, EventArgs e)
        {
            Boolean enableButtons = EnableButtons();
            this.m_btnOk.Enabled = enableButtons;
            this.m_btnApply.Enabled = enableButtons;
        }


        private void m_cbPoint1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-evaluating after a selection change enables the buttons once all text fields are
            // filled, because InitializeControls leaves them disabled even when the data is
            // complete.
            Boolean enableButtons = EnableButtons();
            this.m_btnOk.Enabled = enableButtons;
            this.m_btnApply.Enabled = enableButtons;
        }


        private void m_cbPoint2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Boolean enableButtons = EnableButtons();
            this.m_btnOk.Enabled = enableButtons;
            this.m_btnApply.Enabled = enableButtons;
        }


        private void m_cbPoint3_SelectedIndexChanged(object sender, EventArgs e)
        {
            Boolean enableButtons = EnableButtons();
            this.m_btnOk.Enabled = enableButtons;
            this.m_btnApply.Enabled = enableButtons;
        }


        private void m_colorPicker_ColorChanged(object sender, EventArgs e)
        {
            // As with the combo boxes, picking only a new colour is enough to enable Ok and Apply,
            // provided every text field is non-empty.
            Boolean enableButtons = EnableButtons();
            this.m_btnOk.Enabled = enableButtons;
            this.m_btnApply.Enabled = enableButtons;
        }


        private void m_tbPositionX_P1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace are let through, so a minus sign or
            // decimal point cannot be typed and only non-negative whole numbers reach
            // Int32.TryParse.
            if (!char.IsDigit(e.KeyChar)
                &&
                !char.IsControl(e.KeyChar))
            {
                // Marking the key handled discards the character before it reaches the text box.
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }


        private void m_tbPositionY_P1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit-and-control-key filter as the P1 X box, so the P1 Y box also accepts only
            // non-negative whole numbers from typing.
            if (!char.IsDigit(e.KeyChar)
                &&
                !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }


        private void m_tbPositionX_P2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter for the intersection point's X coordinate.
            if (!char.IsDigit(e.KeyChar)
                &&
                !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }


        private void m_tbPositionY_P2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter for the intersection point's Y coordinate.
            if (!char.IsDigit(e.KeyChar)
                &&
                !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }


        private void m_tbPositionX_P3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter for the third point's X coordinate.
            if (!char.IsDigit(e.KeyChar)
                &&
                !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }


        private void m_tbPositionY_P3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter for the third point's Y coordinate. Pasted text bypasses KeyPress and is
            // handled later by TryParse.
            if (!char.IsDigit(e.KeyChar)
                &&
                !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }
    }
}
