using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using Velsalor.Device.Camera;
using Velsalor.Resource;

namespace Velsalor
{
    /// <summary>
    /// The register window's texts and its register transfer. Decimal and hexadecimal data are the
    /// number held by up to four bytes, lowest byte at the lowest address; a write stores all four
    /// bytes of it. ASCII data are the characters from the address on, one byte each.
    /// </summary>
    public partial class ui_camera_register
    {
        private void InitializeControls()
        {
            this.Text = Localization.GetString("RSTR_CAMERA_REGISTER", "Camera register");
            m_gpWrite.Text = Localization.GetString("RSTR_WRITE", "Write");
            m_gpRead.Text = Localization.GetString("RSTR_READ", "Read");
            m_btnWrite.Text = Localization.GetString("RSTR_WRITE", "Write");
            m_btnRead.Text = Localization.GetString("RSTR_READ", "Read");
            m_lbWriteAddress.Text = Localization.GetString("RSTR_ADDRESS_HEX", "Address (hex)");
            m_lbReadAddress.Text = Localization.GetString("RSTR_ADDRESS_HEX", "Address (hex)");
            m_lbReadBytes.Text = Localization.GetString("RSTR_BYTES", "Bytes");
            m_lbWriteDataType.Text = Localization.GetString("RSTR_DATA_TYPE", "Data type");
            m_lbReadDataType.Text = Localization.GetString("RSTR_DATA_TYPE", "Data type");
            m_lbWriteData.Text = Localization.GetString("RSTR_DATA", "Data");
            m_lbReadData.Text = Localization.GetString("RSTR_DATA", "Data");
            FillComboBoxReadDataType();
            FillComboBoxWriteDataType();
        }

        /// <summary>The number held by bytes (1 to 4) bytes from address on; null when the read fails.</summary>
        private unsafe uint? ReadNumber(int address, uint bytes)
        {
            if (bytes < 1 || bytes > 4)
            {
                LogMessageWarning("Read: " + bytes + " bytes do not make a number of 1 to 4 bytes.");
                return null;
            }
            int value = 0;
            if (Module1.ReadRegister((Camera1900*)m_camera, address, &value, (int)bytes) != 0)
            {
                LogMessageError("Read: register 0x" + address.ToString("X") + " could not be read.");
                return null;
            }
            return (uint)value;
        }

        private string ReadDataDecimal(int address, uint bytes)
        {
            uint? value = ReadNumber(address, bytes);
            return value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : null;
        }

        /// <summary>The number in upper-case hex digits, two for each byte read.</summary>
        private string ReadDataHexadecimal(int address, uint bytes)
        {
            uint? value = ReadNumber(address, bytes);
            return value.HasValue ? value.Value.ToString("X" + (2 * bytes), CultureInfo.InvariantCulture) : null;
        }

        /// <summary>The characters from address on, up to bytes of them or to the first zero.</summary>
        private unsafe string ReadDataASCII(int address, uint bytes)
        {
            std.bm* text = (std.bm*)Module1.@new(24u);
            try
            {
                if (Module1.ReadRegister((Camera1900*)m_camera, address, text, (int)bytes) != 0)
                {
                    LogMessageError("Read: register 0x" + address.ToString("X") + " could not be read.");
                    return null;
                }
                int length = *(int*)((byte*)text + 16);
                sbyte* chars = 16u <= (uint)(*(int*)((byte*)text + 20)) ? (sbyte*)(*(int*)text) : (sbyte*)text;
                return new string(chars, 0, length, Encoding.ASCII);
            }
            finally
            {
                Module1.StringTidy(text, true, 0u);
                Module1.delete(text);
            }
        }

        /// <summary>Writes the number; text that is not a number of up to 32 bits writes nothing.</summary>
        private unsafe void WriteNumber(int address, string data, NumberStyles style)
        {
            uint value;
            if (!uint.TryParse(data.Trim(), style, CultureInfo.InvariantCulture, out value))
            {
                LogMessageWarning("Write: '" + data + "' is not a number of up to 32 bits.");
                return;
            }
            if (Module1.WriteRegister((Camera1900*)m_camera, address, (int)value) != 0)
                LogMessageError("Write: register 0x" + address.ToString("X") + " could not be written.");
        }

        private void WriteDataDecimal(int address, string data)
        {
            WriteNumber(address, data, NumberStyles.None);
        }

        private void WriteDataHexadecimal(int address, string data)
        {
            WriteNumber(address, data, NumberStyles.AllowHexSpecifier);
        }

        /// <summary>Writes the characters, one byte each, in the system's ANSI code page.</summary>
        private unsafe void WriteDataASCII(int address, string data)
        {
            std.bm* text = (std.bm*)Module1.@new(24u);
            try
            {
                Module1.MarshalString(data, text);
                // WriteRegister frees the string's characters.
                if (Module1.WriteRegister((Camera1900*)m_camera, address, text) != 0)
                    LogMessageError("Write: register 0x" + address.ToString("X") + " could not be written.");
            }
            finally
            {
                Module1.delete(text);
            }
        }
    }
}
