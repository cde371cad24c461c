/*
 * A borderless WinForms panel of DevExpress group boxes that turns slider, checkbox, combo-box and
 * button changes into typed events (brightness, gamma, contrast, per-channel brightness, hue,
 * saturation, false-color palette, white balance and edge detection), each carrying the control's
 * current value. No image work happens here: every handler reads its control and passes the value
 * to whoever subscribed. Double-clicking a group title flips that group's minimize flag, and
 * ReposControls then restacks the standard, color, white-balance and false-color groups from the
 * top, hiding the children of minimized groups. White balance is offered only for color cameras
 * and runs as a two-button sequence in which Begin shows a region of interest and the state button
 * then switches balancing on or off.
 */
namespace Velsalor
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using Velsalor.Controls;
    using Velsalor.Project;
    using Velsalor.Resource;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public partial class ui_image_processing : Form
    {
        /// <summary>
        /// Each group box below is laid out by ReposControl, which sets its height from the
        /// matching m_minimized_height_* or m_maximized_height_* field and its vertical position
        /// from the groups above it.
        /// </summary>
        private GroupControl m_gpStandard;
        private ProcessingParameter m_processingParameter;
        private Bitmap m_bmpColorPalette;
        private bool m_color_camera;
        /// <summary>
        /// Default values per setting, all assigned in the constructor.
        /// </summary>
        private int m_default_brightness;
        private double m_default_gamma;
        private int m_default_contrast;
        private double m_default_brightness_red;
        private double m_default_brightness_green;
        private double m_default_brightness_blue;
        private int m_default_hue;
        private int m_default_saturation;
        private int m_default_edge_detection_threshold;
        private GroupControl m_gpColor;
        /// <summary>
        /// Minimize flags, flipped by the double-click handlers of the group boxes and read by
        /// ReposControls.
        /// </summary>
        private bool m_minimize_color;
        private bool m_minimize_edge_detection;
        private bool m_minimize_false_color;
        private bool m_minimize_standard;
        private bool m_minimize_white_balance;
        private int m_maximized_height_color;
        private int m_maximized_height_standard;
        private int m_maximized_height_edge_detection;
        private int m_maximized_height_false_color;
        private int m_maximized_height_white_balance;
        /// <summary>
        /// Collapsed heights; a value of 0 also stops ReposControl from advancing the stacking
        /// position, so such a group takes no vertical space. ShowWhiteBalance sets the
        /// white-balance one to 25 or 0.
        /// </summary>
        private int m_minimized_height_color;
        private int m_minimized_height_edge_detection;
        private int m_minimized_height_standard;
        private int m_minimized_height_false_color;
        private int m_minimized_height_white_balance;
        /// <summary>
        /// While false, ReposControls treats the white-balance group as minimized regardless of
        /// m_minimize_white_balance.
        /// </summary>
        private bool m_showWhiteBalance;
        private Label m_lbStandardGamma;
        private Label m_lbStandardContrast;
        private Label m_lbColorSaturation;
        private Label m_lbColorHUE;
        private Label m_lbColorBrightnessBlue;
        private Label m_lbColorBrightnessGreen;
        private Label m_lbColorBrightnessRed;
        private Velsalor.Controls.TrackBar m_trackBarBrightness;
        private Velsalor.Controls.TrackBar m_trackBarContrast;
        private Velsalor.Controls.TrackBar m_trackBarSaturation;
        private Velsalor.Controls.TrackBar m_trackBarHUE;
        private ImageList m_imageListPseudoColor;
        private Label m_lbWhiteBalanceState;
        private CheckButton m_cbtnWhiteBalanceState;
        private ImageComboBoxEdit m_icbFalseColor;
        private Label m_lbFalseColorPalette;
        private GroupControl m_gpFalseColor;
        private GroupControl m_gpWhiteBalance;
        private TrackBarDouble m_trackBarGamma;
        private TrackBarDouble m_trackBarBrightnessBlue;
        private TrackBarDouble m_trackBarBrightnessGreen;
        private TrackBarDouble m_trackBarBrightnessRed;
        private CheckButton m_btnWhiteBalanceBegin;
        private GroupControl m_gpEdgeDetection;
        private CheckBox m_chkEdgeDetectionL2Gradient;
        private CheckBox m_chkEdgeDetectionActivate;
        private Velsalor.Controls.TrackBar m_trackBarEdgeDetectionLowerThreshold;
        private Label m_lbEdgeDetectionL2Gradient;
        private Label m_lbEdgeDetectionLowerThreshold;
        private Label m_lbEdgeDetectionActivate;
        private Label m_lbStandardBrightness;
        private IContainer components;

        /// <summary>
        /// Subscribers receive the value straight from the control; the integer events come from
        /// Velsalor.Controls.TrackBar, while gamma and the red, green and blue events come from
        /// TrackBarDouble.
        /// </summary>
        public event BrightnessChangedEventHandler BrightnessChanged;
        public event BrightnessRedChangedEventHandler BrightnessRedChanged;
        public event BrightnessBlueChangedEventHandler BrightnessBlueChanged;
        public event BrightnessGreenChangedEventHandler BrightnessGreenChanged;
        public event GammaChangedEventHandler GammaChanged;
        public event ContrastChangedEventHandler ContrastChanged;
        public event HUEChangedEventHandler HUEChanged;
        public event SaturationChangedEventHandler SaturationChanged;
        public event FalseColorChangedEventHandler FalseColorChanged;
        public event WhiteBalanceChangedEventHandler WhiteBalanceChanged;
        public event ShowWhiteBalanceROIEventHandler ShowWhiteBalanceROIChanged;
        public event EdgeDetectionEventHandler EdgeDetectionChanged;

        public delegate void BrightnessBlueChangedEventHandler(object sender, double value);
        public delegate void BrightnessChangedEventHandler(object sender, int value);
        public delegate void BrightnessGreenChangedEventHandler(object sender, double value);
        public delegate void BrightnessRedChangedEventHandler(object sender, double value);
        public delegate void ContrastChangedEventHandler(object sender, int value);
        public delegate void EdgeDetectionEventHandler(object sender, [MarshalAs(UnmanagedType.U1)] bool activate, double threshold_min, [MarshalAs(UnmanagedType.U1)] bool l2_gradient);
        private delegate void EnableFormDelegate([MarshalAs(UnmanagedType.U1)] bool enable);
        public delegate void FalseColorChangedEventHandler(object sender, int value);
        public delegate void GammaChangedEventHandler(object sender, double value);
        public delegate void HUEChangedEventHandler(object sender, int value);
        public delegate void SaturationChangedEventHandler(object sender, int value);
        public delegate void ShowWhiteBalanceROIEventHandler(object sender, [MarshalAs(UnmanagedType.U1)] bool enabled);
        public delegate void WhiteBalanceChangedEventHandler(object sender, [MarshalAs(UnmanagedType.U1)] bool enabled);

        /// <summary>
        /// Stores the camera type and processing parameters, fills in defaults, then builds the
        /// controls. The white-balance group starts out visible only when color_camera is true.
        /// </summary>
        public ui_image_processing([MarshalAs(UnmanagedType.U1)] bool color_camera, ProcessingParameter processingParameter)
        {
            this.m_processingParameter = processingParameter;
            this.m_bmpColorPalette = null;
            this.m_color_camera = color_camera;
            this.m_default_brightness = 0;
            this.m_default_gamma = 10.0;
            this.m_default_contrast = 0;
            this.m_default_brightness_red = 1.0;
            this.m_default_brightness_green = 1.0;
            this.m_default_brightness_blue = 1.0;
            this.m_default_hue = 0;
            this.m_default_saturation = 0;
            this.m_default_edge_detection_threshold = 0;
            this.m_minimize_color = false;
            this.m_minimize_edge_detection = false;
            this.m_minimize_false_color = false;
            this.m_minimize_standard = false;
            this.m_minimize_white_balance = false;
            bool flag = color_camera;
            this.m_showWhiteBalance = flag;
            bool flag2 = false;
            try
            {
                this.InitializeComponent();
                // The edge-detection group is switched off and hidden as soon as it exists, before
                // InitializeControls runs.
                this.m_gpEdgeDetection.Enabled = false;
                this.m_gpEdgeDetection.Visible = false;
                this.InitializeControls();
                flag2 = true;
            }
            finally
            {
                // flag2 is set only after both initialization calls return, so if either throws,
                // the form is disposed here before the exception leaves the constructor.
                if (!flag2)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the pseudo-color ImageList created with it;
        /// a null container is skipped.
        /// </summary>
        private void DisposeComponents()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        /// <summary>
        /// Stacks the groups top-down starting at Y = 0, with each call returning the Y for the
        /// next group. Example: if the standard group is expanded with height 176 and has a nonzero
        /// collapsed height, it is placed at 0 and the color group starts at 178.
        /// </summary>
        private void ReposControls()
        {
            int position = this.ReposControl(this.m_gpStandard, 0, this.m_minimize_standard, this.m_minimized_height_standard, this.m_maximized_height_standard);
            position = this.ReposControl(this.m_gpColor, position, this.m_minimize_color, this.m_minimized_height_color, this.m_maximized_height_color);
            // A hidden white-balance group is passed as minimized. With its collapsed height of 0
            // from ShowWhiteBalance, it shrinks to nothing and the false-color group takes its Y
            // position.
            position = this.ReposControl(this.m_gpWhiteBalance, position, !this.m_showWhiteBalance || this.m_minimize_white_balance, this.m_minimized_height_white_balance, this.m_maximized_height_white_balance);
            this.ReposControl(this.m_gpFalseColor, position, this.m_minimize_false_color, this.m_minimized_height_false_color, this.m_maximized_height_false_color);
        }

        /// <summary>
        /// Shows or hides every child of the group, applies the collapsed or expanded height, moves
        /// the group to the given Y, and returns the next free Y.
        /// </summary>
        private int ReposControl(GroupControl control, int position, [MarshalAs(UnmanagedType.U1)] bool minimized, int minimized_height, int maximized_height)
        {
            IEnumerator enumerator = control.Controls.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Control current = (Control) enumerator.Current;
                // Children are hidden when minimized, so only the group frame and its title
                // remain.
                byte num2 = minimized ? ((byte) 0) : ((byte) 1);
                current.Visible = num2 != 0;
            }
            System.Drawing.Size size = control.Size;
            int num = minimized ? minimized_height : maximized_height;
            size.Height = num;
            control.Size = size;
            System.Drawing.Point location = control.Location;
            location.Y = position;
            control.Location = location;
            // The position advances by the applied height plus a 2-pixel gap only when
            // minimized_height is above zero, whichever height was applied; otherwise the next
            // group reuses the same Y.
            return ((minimized_height > 0) ? ((position + size.Height) + 2) : position);
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-enters itself through Invoke,
        /// which blocks the caller until the UI thread has applied the change.
        /// </summary>
        public void EnableForm([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            if (base.InvokeRequired)
            {
                object[] objArray1 = new object[] {
                                                      enable
                                                  };
                base.Invoke(new EnableFormDelegate(this.EnableForm), objArray1);
            }
            else
            {
                // Layout is suspended while Enabled changes, so all child controls pick up the new
                // state in a single layout pass.
                this.SuspendLayout();
                this.Enabled = enable;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Creates the five group boxes with their labels, track bars (range 0 to 100, step 1),
        /// check buttons, checkboxes and the false-color image combo, and wires every value, check
        /// and double-click event to handlers in this class. Each group is wrapped in
        /// BeginInit/SuspendLayout and EndInit/ResumeLayout so that its properties are applied
        /// before layout runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_gpStandard = new GroupControl();
            this.m_trackBarGamma = new TrackBarDouble();
            this.m_trackBarContrast = new Velsalor.Controls.TrackBar();
            this.m_trackBarBrightness = new Velsalor.Controls.TrackBar();
            this.m_lbStandardGamma = new Label();
            this.m_lbStandardContrast = new Label();
            this.m_lbStandardBrightness = new Label();
            this.m_gpColor = new GroupControl();
            this.m_trackBarBrightnessBlue = new TrackBarDouble();
            this.m_trackBarBrightnessGreen = new TrackBarDouble();
            this.m_trackBarBrightnessRed = new TrackBarDouble();
            this.m_trackBarSaturation = new Velsalor.Controls.TrackBar();
            this.m_trackBarHUE = new Velsalor.Controls.TrackBar();
            this.m_lbColorSaturation = new Label();
            this.m_lbColorHUE = new Label();
            this.m_lbColorBrightnessBlue = new Label();
            this.m_lbColorBrightnessGreen = new Label();
            this.m_lbColorBrightnessRed = new Label();
            this.m_cbtnWhiteBalanceState = new CheckButton();
            this.m_lbWhiteBalanceState = new Label();
            this.m_imageListPseudoColor = new ImageList(this.components);
            this.m_icbFalseColor = new ImageComboBoxEdit();
            this.m_lbFalseColorPalette = new Label();
            this.m_gpFalseColor = new GroupControl();
            this.m_gpWhiteBalance = new GroupControl();
            this.m_btnWhiteBalanceBegin = new CheckButton();
            this.m_gpEdgeDetection = new GroupControl();
            this.m_chkEdgeDetectionL2Gradient = new CheckBox();
            this.m_chkEdgeDetectionActivate = new CheckBox();
            this.m_trackBarEdgeDetectionLowerThreshold = new Velsalor.Controls.TrackBar();
            this.m_lbEdgeDetectionL2Gradient = new Label();
            this.m_lbEdgeDetectionLowerThreshold = new Label();
            this.m_lbEdgeDetectionActivate = new Label();
            this.m_gpStandard.BeginInit();
            this.m_gpStandard.SuspendLayout();
            this.m_gpColor.BeginInit();
            this.m_gpColor.SuspendLayout();
            this.m_icbFalseColor.Properties.BeginInit();
            this.m_gpFalseColor.BeginInit();
            this.m_gpFalseColor.SuspendLayout();
            this.m_gpWhiteBalance.BeginInit();
            this.m_gpWhiteBalance.SuspendLayout();
            this.m_gpEdgeDetection.BeginInit();
            this.m_gpEdgeDetection.SuspendLayout();
            base.SuspendLayout();
            this.m_gpStandard.Controls.Add(this.m_trackBarGamma);
            this.m_gpStandard.Controls.Add(this.m_trackBarContrast);
            this.m_gpStandard.Controls.Add(this.m_trackBarBrightness);
            this.m_gpStandard.Controls.Add(this.m_lbStandardGamma);
            this.m_gpStandard.Controls.Add(this.m_lbStandardContrast);
            this.m_gpStandard.Controls.Add(this.m_lbStandardBrightness);
            this.m_gpStandard.Location = new System.Drawing.Point(0, 0);
            this.m_gpStandard.Name = "m_gpStandard";
            this.m_gpStandard.Size = new System.Drawing.Size(350, 0xb0);
            this.m_gpStandard.TabIndex = 0;
            this.m_gpStandard.Text = "%STANDARD%";
            this.m_gpStandard.DoubleClick += new EventHandler(this.m_gpStandard_DoubleClick);
            this.m_trackBarGamma.Default = 0.0;
            this.m_trackBarGamma.Location = new System.Drawing.Point(0x68, 0x4b);
            this.m_trackBarGamma.Maximum = 100.0;
            this.m_trackBarGamma.Minimum = 0.0;
            this.m_trackBarGamma.Name = "m_trackBarGamma";
            this.m_trackBarGamma.Size = new System.Drawing.Size(0xf1, 0x2d);
            this.m_trackBarGamma.Step = 1.0;
            this.m_trackBarGamma.TabIndex = 9;
            this.m_trackBarGamma.Value = 0.0;
            this.m_trackBarGamma.ValueChanged += new TrackBarDoubleValueChangedEventHandler(this.m_trackBarGamma_ValueChanged);
            this.m_trackBarContrast.Default = 0;
            this.m_trackBarContrast.Location = new System.Drawing.Point(0x68, 0x7e);
            this.m_trackBarContrast.Maximum = 100;
            this.m_trackBarContrast.Minimum = 0;
            this.m_trackBarContrast.Name = "m_trackBarContrast";
            this.m_trackBarContrast.Size = new System.Drawing.Size(0xf1, 0x2d);
            this.m_trackBarContrast.Step = 1;
            this.m_trackBarContrast.TabIndex = 8;
            this.m_trackBarContrast.Value = 0;
            this.m_trackBarContrast.ValueChanged += new Velsalor.Controls.ValueChangedEventHandler(this.m_trackBarContrast_ValueChanged);
            this.m_trackBarBrightness.Default = 0;
            this.m_trackBarBrightness.Location = new System.Drawing.Point(0x69, 0x18);
            this.m_trackBarBrightness.Maximum = 100;
            this.m_trackBarBrightness.Minimum = 0;
            this.m_trackBarBrightness.Name = "m_trackBarBrightness";
            this.m_trackBarBrightness.Size = new System.Drawing.Size(240, 0x2d);
            this.m_trackBarBrightness.Step = 1;
            this.m_trackBarBrightness.TabIndex = 6;
            this.m_trackBarBrightness.Value = 0;
            this.m_trackBarBrightness.ValueChanged += new Velsalor.Controls.ValueChangedEventHandler(this.m_trackBarBrightness_ValueChanged);
            this.m_lbStandardGamma.AutoSize = true;
            this.m_lbStandardGamma.Location = new System.Drawing.Point(5, 0x4b);
            this.m_lbStandardGamma.Name = "m_lbStandardGamma";
            this.m_lbStandardGamma.Size = new System.Drawing.Size(0x3f, 13);
            this.m_lbStandardGamma.TabIndex = 3;
            this.m_lbStandardGamma.Text = "%GAMMA%";
            this.m_lbStandardContrast.AutoSize = true;
            this.m_lbStandardContrast.Location = new System.Drawing.Point(6, 0x7e);
            this.m_lbStandardContrast.Name = "m_lbStandardContrast";
            this.m_lbStandardContrast.Size = new System.Drawing.Size(0x52, 13);
            this.m_lbStandardContrast.TabIndex = 2;
            this.m_lbStandardContrast.Text = "%CONTRAST%";
            this.m_lbStandardBrightness.AutoSize = true;
            this.m_lbStandardBrightness.Location = new System.Drawing.Point(6, 0x18);
            this.m_lbStandardBrightness.Name = "m_lbStandardBrightness";
            this.m_lbStandardBrightness.Size = new System.Drawing.Size(0x5d, 13);
            this.m_lbStandardBrightness.TabIndex = 0;
            this.m_lbStandardBrightness.Text = "%BRIGHTNESS%";
            this.m_gpColor.Controls.Add(this.m_trackBarBrightnessBlue);
            this.m_gpColor.Controls.Add(this.m_trackBarBrightnessGreen);
            this.m_gpColor.Controls.Add(this.m_trackBarBrightnessRed);
            this.m_gpColor.Controls.Add(this.m_trackBarSaturation);
            this.m_gpColor.Controls.Add(this.m_trackBarHUE);
            this.m_gpColor.Controls.Add(this.m_lbColorSaturation);
            this.m_gpColor.Controls.Add(this.m_lbColorHUE);
            this.m_gpColor.Controls.Add(this.m_lbColorBrightnessBlue);
            this.m_gpColor.Controls.Add(this.m_lbColorBrightnessGreen);
            this.m_gpColor.Controls.Add(this.m_lbColorBrightnessRed);
            this.m_gpColor.Location = new System.Drawing.Point(0, 0xb3);
            this.m_gpColor.Name = "m_gpColor";
            this.m_gpColor.Size = new System.Drawing.Size(350, 0x114);
            this.m_gpColor.TabIndex = 1;
            this.m_gpColor.Text = "%COLOR%";
            this.m_gpColor.DoubleClick += new EventHandler(this.m_gpColor_DoubleClick);
            this.m_trackBarBrightnessBlue.Default = 0.0;
            this.m_trackBarBrightnessBlue.Location = new System.Drawing.Point(0x68, 0x7e);
            this.m_trackBarBrightnessBlue.Maximum = 100.0;
            this.m_trackBarBrightnessBlue.Minimum = 0.0;
            this.m_trackBarBrightnessBlue.Name = "m_trackBarBrightnessBlue";
            this.m_trackBarBrightnessBlue.Size = new System.Drawing.Size(0xf1, 0x2d);
            this.m_trackBarBrightnessBlue.Step = 1.0;
            this.m_trackBarBrightnessBlue.TabIndex = 0x10;
            this.m_trackBarBrightnessBlue.Value = 0.0;
            this.m_trackBarBrightnessBlue.ValueChanged += new TrackBarDoubleValueChangedEventHandler(this.m_trackBarBrightnessBlue_ValueChanged);
            this.m_trackBarBrightnessGreen.Default = 0.0;
            this.m_trackBarBrightnessGreen.Location = new System.Drawing.Point(0x68, 0x4b);
            this.m_trackBarBrightnessGreen.Maximum = 100.0;
            this.m_trackBarBrightnessGreen.Minimum = 0.0;
            this.m_trackBarBrightnessGreen.Name = "m_trackBarBrightnessGreen";
            this.m_trackBarBrightnessGreen.Size = new System.Drawing.Size(0xf1, 0x2d);
            this.m_trackBarBrightnessGreen.Step = 1.0;
            this.m_trackBarBrightnessGreen.TabIndex = 15;
            this.m_trackBarBrightnessGreen.Value = 0.0;
            this.m_trackBarBrightnessGreen.ValueChanged += new TrackBarDoubleValueChangedEventHandler(this.m_trackBarBrightnessGreen_ValueChanged);
            this.m_trackBarBrightnessRed.Default = 0.0;
            this.m_trackBarBrightnessRed.Location = new System.Drawing.Point(0x68, 0x18);
            this.m_trackBarBrightnessRed.Maximum = 100.0;
            this.m_trackBarBrightnessRed.Minimum = 0.0;
            this.m_trackBarBrightnessRed.Name = "m_trackBarBrightnessRed";
            this.m_trackBarBrightnessRed.Size = new System.Drawing.Size(0xf1, 0x2d);
            this.m_trackBarBrightnessRed.Step = 1.0;
            this.m_trackBarBrightnessRed.TabIndex = 14;
            this.m_trackBarBrightnessRed.Value = 0.0;
            this.m_trackBarBrightnessRed.ValueChanged += new TrackBarDoubleValueChangedEventHandler(this.m_trackBarBrightnessRed_ValueChanged);
            this.m_trackBarSaturation.Default = 0;
            this.m_trackBarSaturation.Location = new System.Drawing.Point(0x68, 0xe4);
            this.m_trackBarSaturation.Maximum = 100;
            this.m_trackBarSaturation.Minimum = 0;
            this.m_trackBarSaturation.Name = "m_trackBarSaturation";
            this.m_trackBarSaturation.Size = new System.Drawing.Size(0xf1, 0x2d);
            this.m_trackBarSaturation.Step = 1;
            this.m_trackBarSaturation.TabIndex = 13;
            this.m_trackBarSaturation.Value = 0;
            this.m_trackBarSaturation.ValueChanged += new Velsalor.Controls.ValueChangedEventHandler(this.m_trackBarSaturation_ValueChanged);
            this.m_trackBarHUE.Default = 0;
            this.m_trackBarHUE.Location = new System.Drawing.Point(0x68, 0xb1);
            this.m_trackBarHUE.Maximum = 100;
            this.m_trackBarHUE.Minimum = 0;
            this.m_trackBarHUE.Name = "m_trackBarHUE";
            this.m_trackBarHUE.Size = new System.Drawing.Size(0xf1, 0x2d);
            this.m_trackBarHUE.Step = 1;
            this.m_trackBarHUE.TabIndex = 12;
            this.m_trackBarHUE.Value = 0;
            this.m_trackBarHUE.ValueChanged += new Velsalor.Controls.ValueChangedEventHandler(this.m_trackBarHUE_ValueChanged);
            this.m_lbColorSaturation.AutoSize = true;
            this.m_lbColorSaturation.Location = new System.Drawing.Point(5, 0xe4);
            this.m_lbColorSaturation.Name = "m_lbColorSaturation";
            this.m_lbColorSaturation.Size = new System.Drawing.Size(0x5d, 13);
            this.m_lbColorSaturation.TabIndex = 5;
            this.m_lbColorSaturation.Text = "%SATURATION%";
            this.m_lbColorHUE.AutoSize = true;
            this.m_lbColorHUE.Location = new System.Drawing.Point(6, 0xb1);
            this.m_lbColorHUE.Name = "m_lbColorHUE";
            this.m_lbColorHUE.Size = new System.Drawing.Size(0x2e, 13);
            this.m_lbColorHUE.TabIndex = 4;
            this.m_lbColorHUE.Text = "%HUE%";
            this.m_lbColorBrightnessBlue.AutoSize = true;
            this.m_lbColorBrightnessBlue.Location = new System.Drawing.Point(6, 0x7e);
            this.m_lbColorBrightnessBlue.Name = "m_lbColorBrightnessBlue";
            this.m_lbColorBrightnessBlue.Size = new System.Drawing.Size(0x33, 13);
            this.m_lbColorBrightnessBlue.TabIndex = 3;
            this.m_lbColorBrightnessBlue.Text = "%BLUE%";
            this.m_lbColorBrightnessGreen.AutoSize = true;
            this.m_lbColorBrightnessGreen.Location = new System.Drawing.Point(5, 0x4b);
            this.m_lbColorBrightnessGreen.Name = "m_lbColorBrightnessGreen";
            this.m_lbColorBrightnessGreen.Size = new System.Drawing.Size(0x3d, 13);
            this.m_lbColorBrightnessGreen.TabIndex = 2;
            this.m_lbColorBrightnessGreen.Text = "%GREEN%";
            this.m_lbColorBrightnessRed.AutoSize = true;
            this.m_lbColorBrightnessRed.Location = new System.Drawing.Point(6, 0x18);
            this.m_lbColorBrightnessRed.Name = "m_lbColorBrightnessRed";
            this.m_lbColorBrightnessRed.Size = new System.Drawing.Size(0x2e, 13);
            this.m_lbColorBrightnessRed.TabIndex = 1;
            this.m_lbColorBrightnessRed.Text = "%RED%";
            this.m_cbtnWhiteBalanceState.Location = new System.Drawing.Point(120, 0x3a);
            this.m_cbtnWhiteBalanceState.Name = "m_cbtnWhiteBalanceState";
            this.m_cbtnWhiteBalanceState.Size = new System.Drawing.Size(0xe1, 0x1a);
            this.m_cbtnWhiteBalanceState.TabIndex = 0x10;
            this.m_cbtnWhiteBalanceState.Text = "%STATE%";
            this.m_cbtnWhiteBalanceState.CheckedChanged += new EventHandler(this.m_cbtnColorWhiteBalanceState_CheckedChanged);
            this.m_lbWhiteBalanceState.AutoSize = true;
            this.m_lbWhiteBalanceState.Location = new System.Drawing.Point(5, 0x20);
            this.m_lbWhiteBalanceState.Name = "m_lbWhiteBalanceState";
            this.m_lbWhiteBalanceState.Size = new System.Drawing.Size(0x6c, 13);
            this.m_lbWhiteBalanceState.TabIndex = 14;
            this.m_lbWhiteBalanceState.Text = "%WHITEBALANCE%";
            this.m_imageListPseudoColor.ColorDepth = ColorDepth.Depth24Bit;
            this.m_imageListPseudoColor.ImageSize = new System.Drawing.Size(150, 20);
            this.m_imageListPseudoColor.TransparentColor = Color.Transparent;
            this.m_icbFalseColor.Location = new System.Drawing.Point(0x68, 0x18);
            this.m_icbFalseColor.Name = "m_icbFalseColor";
            this.m_icbFalseColor.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.m_icbFalseColor.Properties.DropDownRows = 2;
            this.m_icbFalseColor.Properties.LargeImages = this.m_imageListPseudoColor;
            this.m_icbFalseColor.Size = new System.Drawing.Size(0xf1, 0x16);
            this.m_icbFalseColor.TabIndex = 1;
            this.m_icbFalseColor.EditValueChanged += new EventHandler(this.m_icbFalseColor_EditValueChanged);
            this.m_lbFalseColorPalette.AutoSize = true;
            this.m_lbFalseColorPalette.Location = new System.Drawing.Point(6, 0x1c);
            this.m_lbFalseColorPalette.Name = "m_lbFalseColorPalette";
            this.m_lbFalseColorPalette.Size = new System.Drawing.Size(0x47, 13);
            this.m_lbFalseColorPalette.TabIndex = 14;
            this.m_lbFalseColorPalette.Text = "%PALETTE%";
            this.m_gpFalseColor.Controls.Add(this.m_lbFalseColorPalette);
            this.m_gpFalseColor.Controls.Add(this.m_icbFalseColor);
            this.m_gpFalseColor.Location = new System.Drawing.Point(0, 0x228);
            this.m_gpFalseColor.Name = "m_gpFalseColor";
            this.m_gpFalseColor.Size = new System.Drawing.Size(350, 0x39);
            this.m_gpFalseColor.TabIndex = 2;
            this.m_gpFalseColor.Text = "%FALSE_COLOR%";
            this.m_gpFalseColor.DoubleClick += new EventHandler(this.m_gpFalseColor_DoubleClick);
            this.m_gpWhiteBalance.Controls.Add(this.m_btnWhiteBalanceBegin);
            this.m_gpWhiteBalance.Controls.Add(this.m_lbWhiteBalanceState);
            this.m_gpWhiteBalance.Controls.Add(this.m_cbtnWhiteBalanceState);
            this.m_gpWhiteBalance.Location = new System.Drawing.Point(0, 0x1ca);
            this.m_gpWhiteBalance.Name = "m_gpWhiteBalance";
            this.m_gpWhiteBalance.Size = new System.Drawing.Size(350, 0x59);
            this.m_gpWhiteBalance.TabIndex = 15;
            this.m_gpWhiteBalance.Text = "%WHITEBALANCE%";
            this.m_gpWhiteBalance.DoubleClick += new EventHandler(this.m_gpWhiteBalance_DoubleClick);
            this.m_btnWhiteBalanceBegin.Location = new System.Drawing.Point(120, 0x1a);
            this.m_btnWhiteBalanceBegin.Name = "m_btnWhiteBalanceBegin";
            this.m_btnWhiteBalanceBegin.Size = new System.Drawing.Size(0xe1, 0x1a);
            this.m_btnWhiteBalanceBegin.TabIndex = 0x11;
            this.m_btnWhiteBalanceBegin.Text = "%BEGIN%";
            this.m_btnWhiteBalanceBegin.CheckedChanged += new EventHandler(this.m_btnWhiteBalanceBegin_CheckedChanged);
            this.m_gpEdgeDetection.Controls.Add(this.m_chkEdgeDetectionL2Gradient);
            this.m_gpEdgeDetection.Controls.Add(this.m_chkEdgeDetectionActivate);
            this.m_gpEdgeDetection.Controls.Add(this.m_trackBarEdgeDetectionLowerThreshold);
            this.m_gpEdgeDetection.Controls.Add(this.m_lbEdgeDetectionL2Gradient);
            this.m_gpEdgeDetection.Controls.Add(this.m_lbEdgeDetectionLowerThreshold);
            this.m_gpEdgeDetection.Controls.Add(this.m_lbEdgeDetectionActivate);
            this.m_gpEdgeDetection.Cursor = Cursors.Default;
            this.m_gpEdgeDetection.Location = new System.Drawing.Point(0, 0x266);
            this.m_gpEdgeDetection.Name = "m_gpEdgeDetection";
            this.m_gpEdgeDetection.Size = new System.Drawing.Size(350, 0x80);
            this.m_gpEdgeDetection.TabIndex = 15;
            this.m_gpEdgeDetection.Text = "%EDGE_DETECTION%";
            this.m_gpEdgeDetection.DoubleClick += new EventHandler(this.m_gpEdgeDetection_DoubleClick);
            this.m_chkEdgeDetectionL2Gradient.AutoSize = true;
            this.m_chkEdgeDetectionL2Gradient.Location = new System.Drawing.Point(120, 0x6b);
            this.m_chkEdgeDetectionL2Gradient.Name = "m_chkEdgeDetectionL2Gradient";
            this.m_chkEdgeDetectionL2Gradient.Size = new System.Drawing.Size(15, 14);
            this.m_chkEdgeDetectionL2Gradient.TabIndex = 20;
            this.m_chkEdgeDetectionL2Gradient.UseVisualStyleBackColor = true;
            this.m_chkEdgeDetectionL2Gradient.CheckedChanged += new EventHandler(this.m_chkEdgeDetectionL2Gradient_CheckedChanged);
            this.m_chkEdgeDetectionActivate.AutoSize = true;
            this.m_chkEdgeDetectionActivate.Location = new System.Drawing.Point(0x77, 0x1c);
            this.m_chkEdgeDetectionActivate.Name = "m_chkEdgeDetectionActivate";
            this.m_chkEdgeDetectionActivate.Size = new System.Drawing.Size(15, 14);
            this.m_chkEdgeDetectionActivate.TabIndex = 0x12;
            this.m_chkEdgeDetectionActivate.UseVisualStyleBackColor = true;
            this.m_chkEdgeDetectionActivate.CheckedChanged += new EventHandler(this.m_chkEdgeDetectionActivate_CheckedChanged);
            this.m_trackBarEdgeDetectionLowerThreshold.Default = 0;
            this.m_trackBarEdgeDetectionLowerThreshold.Location = new System.Drawing.Point(0x68, 0x38);
            this.m_trackBarEdgeDetectionLowerThreshold.Maximum = 100;
            this.m_trackBarEdgeDetectionLowerThreshold.Minimum = 0;
            this.m_trackBarEdgeDetectionLowerThreshold.Name = "m_trackBarEdgeDetectionLowerThreshold";
            this.m_trackBarEdgeDetectionLowerThreshold.Size = new System.Drawing.Size(0xf1, 0x2d);
            this.m_trackBarEdgeDetectionLowerThreshold.Step = 1;
            this.m_trackBarEdgeDetectionLowerThreshold.TabIndex = 0x11;
            this.m_trackBarEdgeDetectionLowerThreshold.Value = 1;
            this.m_trackBarEdgeDetectionLowerThreshold.ValueChanged += new Velsalor.Controls.ValueChangedEventHandler(this.m_trackBarEdgeDetectionLowerThreshold_ValueChanged);
            this.m_lbEdgeDetectionL2Gradient.AutoSize = true;
            this.m_lbEdgeDetectionL2Gradient.Location = new System.Drawing.Point(6, 0x6b);
            this.m_lbEdgeDetectionL2Gradient.Name = "m_lbEdgeDetectionL2Gradient";
            this.m_lbEdgeDetectionL2Gradient.Size = new System.Drawing.Size(0x4f, 13);
            this.m_lbEdgeDetectionL2Gradient.TabIndex = 0x11;
            this.m_lbEdgeDetectionL2Gradient.Text = "%GRADIENT%";
            this.m_lbEdgeDetectionLowerThreshold.AutoSize = true;
            this.m_lbEdgeDetectionLowerThreshold.Location = new System.Drawing.Point(5, 0x38);
            this.m_lbEdgeDetectionLowerThreshold.Name = "m_lbEdgeDetectionLowerThreshold";
            this.m_lbEdgeDetectionLowerThreshold.Size = new System.Drawing.Size(0x81, 13);
            this.m_lbEdgeDetectionLowerThreshold.TabIndex = 15;
            this.m_lbEdgeDetectionLowerThreshold.Text = "%LOWER_THREHOLD%";
            this.m_lbEdgeDetectionActivate.AutoSize = true;
            this.m_lbEdgeDetectionActivate.Location = new System.Drawing.Point(6, 0x1c);
            this.m_lbEdgeDetectionActivate.Name = "m_lbEdgeDetectionActivate";
            this.m_lbEdgeDetectionActivate.Size = new System.Drawing.Size(0x4b, 13);
            this.m_lbEdgeDetectionActivate.TabIndex = 14;
            this.m_lbEdgeDetectionActivate.Text = "%ACTIVATE%";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Control;
            base.ClientSize = new System.Drawing.Size(350, 0x33d);
            base.Controls.Add(this.m_gpEdgeDetection);
            base.Controls.Add(this.m_gpWhiteBalance);
            base.Controls.Add(this.m_gpFalseColor);
            base.Controls.Add(this.m_gpColor);
            base.Controls.Add(this.m_gpStandard);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "ui_image_processing";
            this.m_gpStandard.EndInit();
            this.m_gpStandard.ResumeLayout(false);
            this.m_gpStandard.PerformLayout();
            this.m_gpColor.EndInit();
            this.m_gpColor.ResumeLayout(false);
            this.m_gpColor.PerformLayout();
            this.m_icbFalseColor.Properties.EndInit();
            this.m_gpFalseColor.EndInit();
            this.m_gpFalseColor.ResumeLayout(false);
            this.m_gpFalseColor.PerformLayout();
            this.m_gpWhiteBalance.EndInit();
            this.m_gpWhiteBalance.ResumeLayout(false);
            this.m_gpWhiteBalance.PerformLayout();
            this.m_gpEdgeDetection.EndInit();
            this.m_gpEdgeDetection.ResumeLayout(false);
            this.m_gpEdgeDetection.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// White balance is shown only when both the camera is color and enable is true; any other
        /// call hides the group. The layout is then restacked so that the groups below move up or
        /// down.
        /// </summary>
        public void ShowWhiteBalance([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            if (this.m_color_camera && enable)
            {
                // When shown, the group keeps a collapsed height of 25 and still takes space while
                // minimized.
                this.m_minimized_height_white_balance = 0x19;
                this.m_showWhiteBalance = true;
            }
            else
            {
                // A collapsed height of 0 combined with m_showWhiteBalance false makes
                // ReposControl give the group zero height and no slot in the stack.
                this.m_minimized_height_white_balance = 0;
                this.m_showWhiteBalance = false;
            }
            this.ReposControls();
        }

        /// <summary>
        /// Each double-click toggles between expanded and minimized, and the whole stack is re-laid
        /// out so that the groups below follow.
        /// </summary>
        private void m_gpStandard_DoubleClick(object sender, EventArgs e)
        {
            bool minimized = !this.m_minimize_standard;
            this.m_minimize_standard = minimized;
            this.ReposControls();
        }

        private void m_gpColor_DoubleClick(object sender, EventArgs e)
        {
            bool minimized = !this.m_minimize_color;
            this.m_minimize_color = minimized;
            this.ReposControls();
        }

        private void m_gpFalseColor_DoubleClick(object sender, EventArgs e)
        {
            bool minimized = !this.m_minimize_false_color;
            this.m_minimize_false_color = minimized;
            this.ReposControls();
        }

        private void m_gpWhiteBalance_DoubleClick(object sender, EventArgs e)
        {
            bool minimized = !this.m_minimize_white_balance;
            this.m_minimize_white_balance = minimized;
            this.ReposControls();
        }

        private void m_gpEdgeDetection_DoubleClick(object sender, EventArgs e)
        {
            bool minimized = !this.m_minimize_edge_detection;
            this.m_minimize_edge_detection = minimized;
            this.ReposControls();
        }

        /// <summary>
        /// The event is copied to a local before the null check, so a subscriber removed between
        /// the check and the call cannot cause a null invocation; every handler below uses the same
        /// pattern.
        /// </summary>
        private void m_trackBarBrightness_ValueChanged(object sender)
        {
            BrightnessChangedEventHandler brightnessChangedEvent = this.BrightnessChanged;
            if (brightnessChangedEvent != null)
            {
                brightnessChangedEvent(this, this.m_trackBarBrightness.Value);
            }
        }

        /// <summary>
        /// Gamma is passed as a double taken from TrackBarDouble, unlike the integer brightness and
        /// contrast values.
        /// </summary>
        private void m_trackBarGamma_ValueChanged(object sender)
        {
            GammaChangedEventHandler gammaChangedEvent = this.GammaChanged;
            if (gammaChangedEvent != null)
            {
                gammaChangedEvent(this, this.m_trackBarGamma.Value);
            }
        }

        private void m_trackBarContrast_ValueChanged(object sender)
        {
            ContrastChangedEventHandler contrastChangedEvent = this.ContrastChanged;
            if (contrastChangedEvent != null)
            {
                contrastChangedEvent(this, this.m_trackBarContrast.Value);
            }
        }

        private void m_trackBarBrightnessRed_ValueChanged(object sender)
        {
            BrightnessRedChangedEventHandler brightnessRedChangedEvent = this.BrightnessRedChanged;
            if (brightnessRedChangedEvent != null)
            {
                brightnessRedChangedEvent(this, this.m_trackBarBrightnessRed.Value);
            }
        }

        private void m_trackBarBrightnessGreen_ValueChanged(object sender)
        {
            BrightnessGreenChangedEventHandler brightnessGreenChangedEvent = this.BrightnessGreenChanged;
            if (brightnessGreenChangedEvent != null)
            {
                brightnessGreenChangedEvent(this, this.m_trackBarBrightnessGreen.Value);
            }
        }

        private void m_trackBarBrightnessBlue_ValueChanged(object sender)
        {
            BrightnessBlueChangedEventHandler brightnessBlueChangedEvent = this.BrightnessBlueChanged;
            if (brightnessBlueChangedEvent != null)
            {
                brightnessBlueChangedEvent(this, this.m_trackBarBrightnessBlue.Value);
            }
        }

        private void m_trackBarHUE_ValueChanged(object sender)
        {
            HUEChangedEventHandler hUEChangedEvent = this.HUEChanged;
            if (hUEChangedEvent != null)
            {
                hUEChangedEvent(this, this.m_trackBarHUE.Value);
            }
        }

        private void m_trackBarSaturation_ValueChanged(object sender)
        {
            SaturationChangedEventHandler saturationChangedEvent = this.SaturationChanged;
            if (saturationChangedEvent != null)
            {
                saturationChangedEvent(this, this.m_trackBarSaturation.Value);
            }
        }

        /// <summary>
        /// Sends the selected palette item's Value as an int. When a subscriber exists, an item
        /// must be selected and its Value must be a boxed int, or the unboxing throws.
        /// </summary>
        private void m_icbFalseColor_EditValueChanged(object sender, EventArgs e)
        {
            ImageComboBoxItem selectedItem = (ImageComboBoxItem) this.m_icbFalseColor.SelectedItem;
            FalseColorChangedEventHandler falseColorChangedEvent = this.FalseColorChanged;
            if (falseColorChangedEvent != null)
            {
                falseColorChangedEvent(this, (int) selectedItem.Value);
            }
        }

        /// <summary>
        /// Runs on every toggle of the state button. It relabels the button, reports the new on/off
        /// state, and always sends ShowWhiteBalanceROIChanged(false) last, so the region of
        /// interest is hidden after either choice.
        /// </summary>
        private void m_cbtnColorWhiteBalanceState_CheckedChanged(object sender, EventArgs e)
        {
            // The checked state shows the localized "Reset" text and the unchecked state shows
            // "Set", each fetched by its resource key with the plain word passed alongside.
            string check = this.m_cbtnWhiteBalanceState.Checked ? "Reset" : "Set";
            string str2 = this.m_cbtnWhiteBalanceState.Checked ? "RSTR_IMAGE_PROCESSING_GROUP_COLOR_WHITE_BALANCE_RESET" : "RSTR_IMAGE_PROCESSING_GROUP_COLOR_WHITE_BALANCE_SET";
            this.m_cbtnWhiteBalanceState.Text = Localization.GetString(str2, check);
            WhiteBalanceChangedEventHandler whiteBalanceChangedEvent = this.WhiteBalanceChanged;
            if (whiteBalanceChangedEvent != null)
            {
                whiteBalanceChangedEvent(this, this.m_cbtnWhiteBalanceState.Checked);
            }
            // Turning balancing off hands control back to Begin and disables this button, so the
            // next cycle must start with Begin again.
            if (!this.m_cbtnWhiteBalanceState.Checked)
            {
                this.m_btnWhiteBalanceBegin.Enabled = true;
                this.m_cbtnWhiteBalanceState.Enabled = false;
            }
            ShowWhiteBalanceROIEventHandler showWhiteBalanceROIChangedEvent = this.ShowWhiteBalanceROIChanged;
            if (showWhiteBalanceROIChangedEvent != null)
            {
                showWhiteBalanceROIChangedEvent(this, false);
            }
        }

        /// <summary>
        /// Starts a white-balance cycle on any toggle of Begin, whatever its checked value. Begin
        /// disables itself and enables the state button, turns balancing off, then asks for the
        /// region of interest to be shown.
        /// </summary>
        private void m_btnWhiteBalanceBegin_CheckedChanged(object sender, EventArgs e)
        {
            this.m_btnWhiteBalanceBegin.Enabled = false;
            this.m_cbtnWhiteBalanceState.Enabled = true;
            WhiteBalanceChangedEventHandler whiteBalanceChangedEvent = this.WhiteBalanceChanged;
            if (whiteBalanceChangedEvent != null)
            {
                whiteBalanceChangedEvent(this, false);
            }
            ShowWhiteBalanceROIEventHandler showWhiteBalanceROIChangedEvent = this.ShowWhiteBalanceROIChanged;
            if (showWhiteBalanceROIChangedEvent != null)
            {
                showWhiteBalanceROIChangedEvent(this, true);
            }
        }

        /// <summary>
        /// The threshold slider and the L2-gradient checkbox can be used only while detection is
        /// active. The current settings are sent in both cases, so subscribers also learn when
        /// detection is turned off.
        /// </summary>
        private void m_chkEdgeDetectionActivate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_chkEdgeDetectionActivate.Checked)
            {
                this.m_trackBarEdgeDetectionLowerThreshold.Enabled = true;
                this.m_chkEdgeDetectionL2Gradient.Enabled = true;
            }
            else
            {
                this.m_trackBarEdgeDetectionLowerThreshold.Enabled = false;
                this.m_chkEdgeDetectionL2Gradient.Enabled = false;
            }
            this.HandleEdgeDetection();
        }

        private void m_chkEdgeDetectionL2Gradient_CheckedChanged(object sender, EventArgs e)
        {
            this.HandleEdgeDetection();
        }

        private void m_trackBarEdgeDetectionLowerThreshold_ValueChanged(object sender)
        {
            this.HandleEdgeDetection();
        }

        private void m_trackBarEdgeDetectionLowerApertureSize_ValueChanged(object sender)
        {
            this.HandleEdgeDetection();
        }

        /// <summary>
        /// Sends all three edge-detection settings together on every change, so subscribers never
        /// need to keep earlier values. The integer threshold is widened to the double parameter.
        /// </summary>
        private void HandleEdgeDetection()
        {
            EdgeDetectionEventHandler edgeDetectionChangedEvent = this.EdgeDetectionChanged;
            if (edgeDetectionChangedEvent != null)
            {
                edgeDetectionChangedEvent(this, this.m_chkEdgeDetectionActivate.Checked, this.m_trackBarEdgeDetectionLowerThreshold.Value, this.m_chkEdgeDetectionL2Gradient.Checked);
            }
        }

        /// <summary>
        /// The attribute allows corrupted-state exceptions to be handled in this method.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // On an explicit dispose the component container is released first; the finally makes
            // sure base.Dispose(true) still runs if that step throws.
            if (A_0)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
