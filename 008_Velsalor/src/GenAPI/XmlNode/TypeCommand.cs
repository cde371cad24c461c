/*
 * Exposes the properties of a command node (length, LSB, MSB, endianness and value) as strings
 * read straight from fields, while SetValue refuses every write. Disposal runs this class's own
 * Cleanup and then the base Type disposal.
 */
using System;
using System.Xml;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velsalor.GenAPI.XmlNode
{
    public class TypeCommand : Type
    {
        private string m_lsb;
        private string m_msb;
        private string m_endianess;

        private void Cleanup()
        {
        }

        /* Public function */
        override public unsafe string GetLength()
        {
            return m_length;
        }

        override public unsafe string GetLSB()
        {
            return m_lsb;
        }

        override public unsafe string GetMSB()
        {
            return m_msb;
        }

        override public unsafe string GetEndianess()
        {
            return m_endianess;
        }

        /// <summary>
        /// Returns the protected Value field inherited from Type, not a field of this class.
        /// </summary>
        override public unsafe string GetValue()
        {
            return Value;
        }

        /// <summary>
        /// Always reports failure, so no write reaches the node.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        override public unsafe bool SetValue(UInt32 value)
        {
            return false;
        }

        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally makes base disposal run even if Cleanup throws.
                try
                {
                    Cleanup();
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
