/*
 * Represents a string node whose length and value come from the Type fields m_length and Value,
 * returned as stored. Disposal runs this class's Cleanup, then Type's.
 */
using System;
using System.Xml;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velsalor.GenAPI.XmlNode
{
    public class TypeString : Type
    {
        private void Cleanup()
        {
        }

        /* Public function */
        override public unsafe string GetLength()
        {
            return m_length;
        }
        /// <summary>
        /// Getters not overridden here, such as GetMin, fall back to Type and return an empty
        /// string.
        /// </summary>
        override public unsafe string GetValue()
        {
            return Value;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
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
