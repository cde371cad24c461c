/*
 * Describes an enumeration node: the shared Type fields plus its own bit range, endianness and
 * current enum entry, each returned unchanged as a string. Looking up an entry's numeric value
 * always yields 0 and SetValue always returns false, so the class is read-only. Disposal runs the
 * local Cleanup before the base Type disposal.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velsalor.GenAPI.XmlNode
{
    public class TypeEnum : Type
    {
        private string m_lsb;
        private string m_msb;
        private string m_endianess;
        private string m_enumEntry;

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

        override public unsafe string GetValue()
        {
            return Value;
        }

        override public unsafe string GetEnumEntry()
        {
            return m_enumEntry;
        }

        /// <summary>
        /// Yields 0 for any entry name, including null or a name not in the list.
        /// </summary>
        override public unsafe int GetValueOfEnumEntry(string EnumEntry)
        {
            return 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        override public unsafe bool SetValue(UInt32 value)
        {
            return false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The try/finally keeps base disposal running if Cleanup throws.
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
