/*
 * Lets a user read and write registers of a camera reached through a native CameraBase pointer,
 * with a Read group and a Write group on a fixed tool window. Key filters limit what the address,
 * byte-count and data boxes accept. Each KeyUp enables the matching button only when its required
 * boxes are non-empty. A click parses the hex address, plus the decimal byte count for reads, and
 * takes the format from the combo box's item value. It hands these to ReadData or WriteData, which
 * pick a per-format routine by RegisterDataType. Parse failures and a null camera are logged
 * through an optional logger rather than thrown.
 */
namespace Velsalor
{
    using DevExpress.XtraEditors;
    using Velsalor.Device.Camera;
    using Velsalor.DotNet.WinForm;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class ui_camera_register : Form
    {
        private Button m_btnRead;
        private Button m_btnWrite;
        /// <summary>
        /// Native camera that the register calls go through. ReadData and WriteData check it for
        /// null before any call, and Dispose does not release it.
        /// </summary>
        private unsafe CameraBase* m_camera;
        private ComboBox m_cbReadDataType;
        private ComboBox m_cbWriteDataType;
        private GroupControl m_gpRead;
        private GroupControl m_gpWrite;
        /// <summary>
        /// May be null, in which case every LogMessage wrapper drops the message.
        /// </summary>
        private Application.Logging m_logger;
        private Label m_lbReadAddress;
        private Label m_lbReadBytes;
        private Label m_lbReadData;
        private Label m_lbReadDataType;
        private Label m_lbWriteAddress;
        private Label m_lbWriteData;
        private Label m_lbWriteDataType;
        private TextBox m_tbReadAddress;
        private TextBox m_tbReadBytes;
        private TextBox m_tbReadData;
        private TextBox m_tbWriteAddress;
        private TextBox m_tbWriteData;
        private Container components;

        public unsafe ui_camera_register(CameraBase* camera, Application.Logging logger)
        {
            this.m_camera = camera;
            this.m_logger = logger;
            // Set only after both initializers return, so the finally block disposes the
            // half-built form whenever either one throws, and the exception still propagates to
            // the caller.
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                this.InitializeControls();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DestroyComponents()
        {
            Container container = this.components;
            if (container != null)
            {
                ((IDisposable) container).Dispose();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally runs base.Dispose(true) even if disposing the designer container
                // throws. The return then skips the base.Dispose(false) call, which is kept for
                // the non-disposing path.
                try
                {
                    this.DestroyComponents();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        /// <summary>
        /// Read needs both an address and a byte count. Only emptiness is checked here, and parsing
        /// waits for the click.
        /// </summary>
        private void ActivateReadButton()
        {
            bool hasAddress = this.m_tbReadAddress.Text.Length != 0;
            bool hasBytes = this.m_tbReadBytes.Text.Length != 0;
            this.m_btnRead.Enabled = hasAddress && hasBytes;
        }

        private void ActivateWriteButton()
        {
            bool hasAddress = this.m_tbWriteAddress.Text.Length != 0;
            bool hasData = this.m_tbWriteData.Text.Length != 0;
            this.m_btnWrite.Enabled = hasAddress && hasData;
        }

        /// <summary>
        /// Each item carries display text from Convert.ToString and the enum's integer value, which
        /// the click handlers cast back to RegisterDataType and the write key filter compares
        /// directly.
        /// </summary>
        private void AddComboBoxItem(ComboBox ctrl, RegisterDataType type)
        {
            ctrl.Items.Add(new ComboBoxItem(Device.Camera.Convert.ToString(type), (int) type));
        }

        /// <summary>
        /// Selecting index 0 makes sure SelectedItem is non-null when the Read click casts it. That
        /// first item is Decimal.
        /// </summary>
        private void FillComboBoxReadDataType()
        {
            this.AddComboBoxItem(this.m_cbReadDataType, RegisterDataType.Decimal);
            this.AddComboBoxItem(this.m_cbReadDataType, RegisterDataType.Hexadecimal);
            this.AddComboBoxItem(this.m_cbReadDataType, RegisterDataType.ASCII);
            this.m_cbReadDataType.SelectedIndex = 0;
        }

        /// <summary>
        /// Same three formats in the same order as the read list, so index 0 is Decimal in both
        /// boxes.
        /// </summary>
        private void FillComboBoxWriteDataType()
        {
            this.AddComboBoxItem(this.m_cbWriteDataType, RegisterDataType.Decimal);
            this.AddComboBoxItem(this.m_cbWriteDataType, RegisterDataType.Hexadecimal);
            this.AddComboBoxItem(this.m_cbWriteDataType, RegisterDataType.ASCII);
            this.m_cbWriteDataType.SelectedIndex = 0;
        }

        private void LogMessageCritical(string message)
        {
            Application.Logging logger = this.m_logger;
            if (logger != null)
            {
                logger.LogMessageCritical(message);
            }
        }

        private void LogMessageDebug(string message)
        {
            Application.Logging logger = this.m_logger;
            if (logger != null)
            {
                logger.LogMessageDebug(message);
            }
        }

        private void LogMessageError(string message)
        {
            Application.Logging logger = this.m_logger;
            if (logger != null)
            {
                logger.LogMessageError(message);
            }
        }

        private void LogMessageInfo(string message)
        {
            Application.Logging logger = this.m_logger;
            if (logger != null)
            {
                logger.LogMessageInfo(message);
            }
        }

        private void LogMessageWarning(string message)
        {
            Application.Logging logger = this.m_logger;
            if (logger != null)
            {
                logger.LogMessageWarning(message);
            }
        }

        /// <summary>
        /// Returns null when the camera pointer is null, after a debug log, or when type matches
        /// none of the three cases. The caller shows null as an empty box.
        /// </summary>
        private unsafe string ReadData(int address, uint bytes, RegisterDataType type)
        {
            string str = null;
            if (this.m_camera != null)
            {
                switch (type)
                {
                    case RegisterDataType.Decimal:
                        str = this.ReadDataDecimal(address, bytes);
                        break;
                    case RegisterDataType.Hexadecimal:
                        str = this.ReadDataHexadecimal(address, bytes);
                        break;
                    case RegisterDataType.ASCII:
                        str = this.ReadDataASCII(address, bytes);
                        break;
                }
            }
            else
            {
                this.LogMessageDebug("Read: No valid camera instance.");
            }
            return str;
        }

        /// <summary>
        /// Same dispatch as ReadData but with no result. A null camera is only logged at debug
        /// level, so the user sees no message box or error.
        /// </summary>
        private unsafe void WriteData(int address, string data, RegisterDataType type)
        {
            if (this.m_camera != null)
            {
                switch (type)
                {
                    case RegisterDataType.Decimal:
                        this.WriteDataDecimal(address, data);
                        break;
                    case RegisterDataType.Hexadecimal:
                        this.WriteDataHexadecimal(address, data);
                        break;
                    case RegisterDataType.ASCII:
                        this.WriteDataASCII(address, data);
                        break;
                }
            }
            else
            {
                this.LogMessageDebug("Write: No valid camera instance.");
            }
        }

        private void InitializeComponent()
        {
            this.m_gpWrite = new GroupControl();
            this.m_lbWriteData = new Label();
            this.m_tbWriteData = new TextBox();
            this.m_cbWriteDataType = new ComboBox();
            this.m_lbWriteDataType = new Label();
            this.m_lbWriteAddress = new Label();
            this.m_tbWriteAddress = new TextBox();
            this.m_btnWrite = new Button();
            this.m_gpRead = new GroupControl();
            this.m_lbReadData = new Label();
            this.m_tbReadData = new TextBox();
            this.m_cbReadDataType = new ComboBox();
            this.m_lbReadDataType = new Label();
            this.m_lbReadBytes = new Label();
            this.m_lbReadAddress = new Label();
            this.m_tbReadBytes = new TextBox();
            this.m_tbReadAddress = new TextBox();
            this.m_btnRead = new Button();
            ((ISupportInitialize) this.m_gpWrite).BeginInit();
            this.m_gpWrite.SuspendLayout();
            ((ISupportInitialize) this.m_gpRead).BeginInit();
            this.m_gpRead.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gpWrite
            // 
            this.m_gpWrite.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_gpWrite.Controls.Add(this.m_lbWriteData);
            this.m_gpWrite.Controls.Add(this.m_tbWriteData);
            this.m_gpWrite.Controls.Add(this.m_cbWriteDataType);
            this.m_gpWrite.Controls.Add(this.m_lbWriteDataType);
            this.m_gpWrite.Controls.Add(this.m_lbWriteAddress);
            this.m_gpWrite.Controls.Add(this.m_tbWriteAddress);
            this.m_gpWrite.Controls.Add(this.m_btnWrite);
            this.m_gpWrite.Location = new Point(12, 12);
            this.m_gpWrite.Name = "m_gpWrite";
            this.m_gpWrite.Size = new Size(273, 269);
            this.m_gpWrite.TabIndex = 0;
            this.m_gpWrite.Text = "%WRITE%";
            // 
            // m_lbWriteData
            // 
            this.m_lbWriteData.AutoSize = true;
            this.m_lbWriteData.Location = new Point(5, 123);
            this.m_lbWriteData.Name = "m_lbWriteData";
            this.m_lbWriteData.Size = new Size(52, 13);
            this.m_lbWriteData.TabIndex = 9;
            this.m_lbWriteData.Text = "%DATA%";
            // 
            // m_tbWriteData
            // 
            this.m_tbWriteData.Location = new Point(5, 139);
            this.m_tbWriteData.Multiline = true;
            this.m_tbWriteData.Name = "m_tbWriteData";
            this.m_tbWriteData.Size = new Size(263, 97);
            this.m_tbWriteData.TabIndex = 2;
            this.m_tbWriteData.KeyPress += new KeyPressEventHandler(this.m_tbWriteData_KeyPress);
            this.m_tbWriteData.KeyUp += new KeyEventHandler(this.m_tbWriteData_KeyUp);
            // 
            // m_cbWriteDataType
            // 
            this.m_cbWriteDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbWriteDataType.FormattingEnabled = true;
            this.m_cbWriteDataType.Location = new Point(107, 86);
            this.m_cbWriteDataType.Name = "m_cbWriteDataType";
            this.m_cbWriteDataType.Size = new Size(119, 21);
            this.m_cbWriteDataType.TabIndex = 1;
            this.m_cbWriteDataType.SelectedIndexChanged += new EventHandler(this.m_cbWriteDataType_SelectedIndexChanged);
            // 
            // m_lbWriteDataType
            // 
            this.m_lbWriteDataType.AutoSize = true;
            this.m_lbWriteDataType.Location = new Point(5, 89);
            this.m_lbWriteDataType.Name = "m_lbWriteDataType";
            this.m_lbWriteDataType.Size = new Size(86, 13);
            this.m_lbWriteDataType.TabIndex = 7;
            this.m_lbWriteDataType.Text = "%DATA_TYPE%";
            // 
            // m_lbWriteAddress
            // 
            this.m_lbWriteAddress.AutoSize = true;
            this.m_lbWriteAddress.Location = new Point(5, 37);
            this.m_lbWriteAddress.Name = "m_lbWriteAddress";
            this.m_lbWriteAddress.Size = new Size(103, 13);
            this.m_lbWriteAddress.TabIndex = 2;
            this.m_lbWriteAddress.Text = "%ADDRESS_HEX%";
            // 
            // m_tbWriteAddress
            // 
            this.m_tbWriteAddress.Location = new Point(107, 34);
            this.m_tbWriteAddress.Name = "m_tbWriteAddress";
            this.m_tbWriteAddress.Size = new Size(119, 20);
            this.m_tbWriteAddress.TabIndex = 0;
            this.m_tbWriteAddress.KeyPress += new KeyPressEventHandler(this.m_tbWriteAddress_KeyPress);
            this.m_tbWriteAddress.KeyUp += new KeyEventHandler(this.m_tbWriteAddress_KeyUp);
            // 
            // m_btnWrite
            // 
            this.m_btnWrite.Anchor = AnchorStyles.Bottom;
            this.m_btnWrite.Location = new Point(193, 241);
            this.m_btnWrite.Name = "m_btnWrite";
            this.m_btnWrite.Size = new Size(75, 23);
            this.m_btnWrite.TabIndex = 3;
            this.m_btnWrite.Text = "%WRITE%";
            this.m_btnWrite.UseVisualStyleBackColor = true;
            this.m_btnWrite.Click += new EventHandler(this.m_btnWrite_Click);
            // 
            // m_gpRead
            // 
            this.m_gpRead.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_gpRead.Controls.Add(this.m_lbReadData);
            this.m_gpRead.Controls.Add(this.m_tbReadData);
            this.m_gpRead.Controls.Add(this.m_cbReadDataType);
            this.m_gpRead.Controls.Add(this.m_lbReadDataType);
            this.m_gpRead.Controls.Add(this.m_lbReadBytes);
            this.m_gpRead.Controls.Add(this.m_lbReadAddress);
            this.m_gpRead.Controls.Add(this.m_tbReadBytes);
            this.m_gpRead.Controls.Add(this.m_tbReadAddress);
            this.m_gpRead.Controls.Add(this.m_btnRead);
            this.m_gpRead.Location = new Point(295, 12);
            this.m_gpRead.Name = "m_gpRead";
            this.m_gpRead.Size = new Size(273, 269);
            this.m_gpRead.TabIndex = 1;
            this.m_gpRead.Text = "%READ%";
            // 
            // m_lbReadData
            // 
            this.m_lbReadData.AutoSize = true;
            this.m_lbReadData.Location = new Point(5, 123);
            this.m_lbReadData.Name = "m_lbReadData";
            this.m_lbReadData.Size = new Size(52, 13);
            this.m_lbReadData.TabIndex = 10;
            this.m_lbReadData.Text = "%DATA%";
            // 
            // m_tbReadData
            // 
            this.m_tbReadData.Location = new Point(5, 139);
            this.m_tbReadData.Multiline = true;
            this.m_tbReadData.Name = "m_tbReadData";
            this.m_tbReadData.ReadOnly = true;
            this.m_tbReadData.Size = new Size(263, 97);
            this.m_tbReadData.TabIndex = 10;
            // 
            // m_cbReadDataType
            // 
            this.m_cbReadDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbReadDataType.FormattingEnabled = true;
            this.m_cbReadDataType.Location = new Point(107, 86);
            this.m_cbReadDataType.Name = "m_cbReadDataType";
            this.m_cbReadDataType.Size = new Size(119, 21);
            this.m_cbReadDataType.TabIndex = 2;
            // 
            // m_lbReadDataType
            // 
            this.m_lbReadDataType.AutoSize = true;
            this.m_lbReadDataType.Location = new Point(5, 89);
            this.m_lbReadDataType.Name = "m_lbReadDataType";
            this.m_lbReadDataType.Size = new Size(86, 13);
            this.m_lbReadDataType.TabIndex = 5;
            this.m_lbReadDataType.Text = "%DATA_TYPE%";
            // 
            // m_lbReadBytes
            // 
            this.m_lbReadBytes.AutoSize = true;
            this.m_lbReadBytes.Location = new Point(5, 63);
            this.m_lbReadBytes.Name = "m_lbReadBytes";
            this.m_lbReadBytes.Size = new Size(58, 13);
            this.m_lbReadBytes.TabIndex = 4;
            this.m_lbReadBytes.Text = "%BYTES%";
            // 
            // m_lbReadAddress
            // 
            this.m_lbReadAddress.AutoSize = true;
            this.m_lbReadAddress.Location = new Point(5, 37);
            this.m_lbReadAddress.Name = "m_lbReadAddress";
            this.m_lbReadAddress.Size = new Size(103, 13);
            this.m_lbReadAddress.TabIndex = 3;
            this.m_lbReadAddress.Text = "%ADDRESS_HEX%";
            // 
            // m_tbReadBytes
            // 
            this.m_tbReadBytes.Location = new Point(107, 60);
            this.m_tbReadBytes.Name = "m_tbReadBytes";
            this.m_tbReadBytes.Size = new Size(119, 20);
            this.m_tbReadBytes.TabIndex = 1;
            this.m_tbReadBytes.KeyPress += new KeyPressEventHandler(this.m_tbReadBytes_KeyPress);
            this.m_tbReadBytes.KeyUp += new KeyEventHandler(this.m_tbReadBytes_KeyUp);
            // 
            // m_tbReadAddress
            // 
            this.m_tbReadAddress.Location = new Point(107, 34);
            this.m_tbReadAddress.Name = "m_tbReadAddress";
            this.m_tbReadAddress.Size = new Size(119, 20);
            this.m_tbReadAddress.TabIndex = 0;
            this.m_tbReadAddress.KeyPress += new KeyPressEventHandler(this.m_tbReadAddress_KeyPress);
            this.m_tbReadAddress.KeyUp += new KeyEventHandler(this.m_tbReadAddress_KeyUp);
            // 
            // m_btnRead
            // 
            this.m_btnRead.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnRead.Location = new Point(193, 241);
            this.m_btnRead.Name = "m_btnRead";
            this.m_btnRead.Size = new Size(75, 23);
            this.m_btnRead.TabIndex = 3;
            this.m_btnRead.Text = "%READ%";
            this.m_btnRead.UseVisualStyleBackColor = true;
            this.m_btnRead.Click += new EventHandler(this.m_btnRead_Click);
            // 
            // ui_camera_register
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(580, 297);
            this.Controls.Add(this.m_gpRead);
            this.Controls.Add(this.m_gpWrite);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ui_camera_register";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "%CAMERA_REGISTER%";
            this.TopMost = true;
            ((ISupportInitialize) this.m_gpWrite).EndInit();
            this.m_gpWrite.ResumeLayout(false);
            this.m_gpWrite.PerformLayout();
            ((ISupportInitialize) this.m_gpRead).EndInit();
            this.m_gpRead.ResumeLayout(false);
            this.m_gpRead.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Control characters pass so Backspace and clipboard shortcuts still work in the box. For
        /// example '7', 'b' and Backspace pass, while 'G' and '-' are rejected.
        /// </summary>
        private bool IsHexNumber([MarshalAs(UnmanagedType.U2)] char c)
        {
            bool flag = true;
            if (!(char.IsNumber(c) || char.IsControl(c)))
            {
                string str = "ABCDEFabcdef";
                flag = str.Contains(c.ToString());
            }
            return flag;
        }

        /// <summary>
        /// Accepts what char.IsNumber accepts plus control characters, so hex letters, signs and
        /// separators are rejected.
        /// </summary>
        private bool IsNumber([MarshalAs(UnmanagedType.U2)] char c)
        {
            bool flag = true;
            if (!char.IsNumber(c))
            {
                flag = char.IsControl(c);
            }
            return flag;
        }

        private void m_btnRead_Click(object sender, EventArgs e)
        {
            string text;
            // The byte count is parsed as decimal. The key filter blocks a minus sign, but values
            // above int.MaxValue are rejected with a logged error.
            int bytesValue;
            if (!int.TryParse(this.m_tbReadBytes.Text, out bytesValue))
            {
                this.LogMessageError("Read: Invalid byte count.");
                return;
            }
            uint bytes = (uint) bytesValue;
            // The address is parsed as hex into an int and then cast, so "FFFFFFFF" gives -1 and
            // becomes 0xFFFFFFFF. "1A0" gives 416. More than eight hex digits is rejected with a
            // logged error.
            int readAddressValue;
            if (!int.TryParse(this.m_tbReadAddress.Text, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out readAddressValue))
            {
                this.LogMessageError("Read: Invalid address.");
                return;
            }
            uint address = (uint) readAddressValue;
            RegisterDataType value = (RegisterDataType) ((ComboBoxItem) this.m_cbReadDataType.SelectedItem).Value();
            // The address goes back to int for ReadData, so 0xFFFFFFFF arrives as -1 again. The
            // round trip keeps all 32 bits unchanged.
            string s = this.ReadData((int) address, bytes, value);
            if (s != null)
            {
                text = s;
            }
            else
            {
                text = "";
            }
            // A null result, from a null camera or an unmatched type, clears the box instead of
            // leaving the previous read on screen.
            this.m_tbReadData.Text = text;
        }

        private void m_btnWrite_Click(object sender, EventArgs e)
        {
            // Unlike the byte count on the read path, the data string is passed on unparsed.
            // Converting it for the chosen format happens inside the WriteData routines.
            string data = this.m_tbWriteData.Text;
            int writeAddressValue;
            // Same hex parse as the read click: up to eight hex digits, with values above 7FFFFFFF
            // wrapping to negative before the uint cast.
            if (!int.TryParse(this.m_tbWriteAddress.Text, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out writeAddressValue))
            {
                this.LogMessageError("Write: Invalid address.");
                return;
            }
            uint address = (uint) writeAddressValue;
            RegisterDataType type = (RegisterDataType) ((ComboBoxItem) this.m_cbWriteDataType.SelectedItem).Value();
            this.WriteData((int) address, data, type);
        }

        private void m_cbWriteDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text typed under one format's key filter, such as "1A" in hex, need not fit the next
            // format's filter, so switching starts from an empty box.
            this.m_tbWriteData.Text = string.Empty;
        }

        private unsafe void m_tbReadAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.IsHexNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handled on KeyUp rather than KeyPress so the button state reflects the text after the
        /// key, including Delete, which raises no KeyPress.
        /// </summary>
        private void m_tbReadAddress_KeyUp(object sender, KeyEventArgs e)
        {
            this.ActivateReadButton();
        }

        private unsafe void m_tbReadBytes_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only numbers and control characters reach the byte count, so a minus sign can never
            // be typed here.
            if (!this.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void m_tbReadBytes_KeyUp(object sender, KeyEventArgs e)
        {
            this.ActivateReadButton();
        }

        private unsafe void m_tbWriteAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.IsHexNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void m_tbWriteAddress_KeyUp(object sender, KeyEventArgs e)
        {
            this.ActivateWriteButton();
        }

        private unsafe void m_tbWriteData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter performs the write instead of adding a line break to the multiline box.
            // Setting Handled keeps the carriage return out of the text.
            if ((e.KeyChar == '\r') || (e.KeyChar == '\r'))
            {
                this.m_btnWrite.PerformClick();
                e.Handled = true;
            }
            else
            {
                // The filter follows the item value. A value of 0 allows decimal digits, 1 allows
                // hex digits, and any other value accepts every key. Control characters pass in
                // the first two cases.
                int num = ((ComboBoxItem) this.m_cbWriteDataType.SelectedItem).Value();
                if (num != 0)
                {
                    if ((num != 1) ? false : !this.IsHexNumber(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
                else if (!this.IsNumber(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private void m_tbWriteData_KeyUp(object sender, KeyEventArgs e)
        {
            // Re-checked after every key, so clearing the data or the address disables Write
            // again.
            this.ActivateWriteButton();
        }
    }
}
