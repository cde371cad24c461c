/*
 * Represents a node whose value and formula are held as strings and returned unchanged by GetValue
 * and GetFormula. Every other getter falls back to Type. Disposal runs the local Cleanup, then
 * Type's.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velsalor.GenAPI.XmlNode
{
    public class TypeIntSwissKnife : Type
    {
        private string m_formula;
        private string m_value;

        private void Cleanup()
        {
        }

        /* Public function */
        override public unsafe string GetValue()
        {
            // Reads this class's own m_value, not the Value field from Type that the other node
            // classes return.
            return m_value;
        }

        override public unsafe string GetFormula()
        {
            return m_formula;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Base disposal runs in the finally, even if Cleanup throws.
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
