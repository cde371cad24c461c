/*
 * Describes an integer node by its string properties: min, max, increment, length, bit range,
 * endianness, value and the maximum-register length, LSB, MSB and endianness. Each override hands
 * back its field unchanged, and writing through SetValue always reports failure. Dispose(true)
 * runs the local Cleanup, then Type's disposal in a finally.
 */
using System;
using System.Xml;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velsalor.GenAPI.XmlNode
{
    public class TypeInteger : Type
    {
        private string m_lsb;
        private string m_msb;
        /// <summary>
        /// Min, max and increment are text, so a numeric comparison needs parsing by the caller.
        /// </summary>
        private string m_min;
        private string m_max;
        private string m_inc;
        private string m_endianess;
        private string m_maxLsb;
        private string m_maxMsb;
        private string m_maxLength;
        private string m_maxAddress;
        private string m_maxEndianess;

        /// <summary>
        /// Private, so it hides rather than overrides Type's Cleanup; this class's Dispose calls
        /// it.
        /// </summary>
        private void Cleanup()
        {
        }

        /* Public function */
        override public unsafe string GetMin()
        {
            return m_min;
        }

        override public unsafe string GetMax()
        {
            return m_max;
        }

        override public unsafe string GetInc()
        {
            return m_inc;
        }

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
        /// Reads the Value field declared in Type.
        /// </summary>
        override public unsafe string GetValue()
        {
            return Value;
        }

        /// <summary>
        /// The argument is ignored; false tells the caller the write did not happen.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        override public unsafe bool SetValue(UInt32 value)
        {
            return false;
        }

        override public unsafe string GetMaxLength()
        {
            return m_maxLength;
        }

        override public unsafe string GetMaxLSB()
        {
            return m_maxLsb;
        }

        override public unsafe string GetMaxMSB()
        {
            return m_maxMsb;
        }

        override public unsafe string GetMaxEndianess()
        {
            return m_maxEndianess;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally makes sure Type's disposal runs even if Cleanup throws.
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
