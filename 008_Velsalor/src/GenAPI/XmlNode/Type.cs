using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace Velsalor.GenAPI.XmlNode
{
    public partial class Type : IDisposable
    {
        /// <summary>
        /// Base wrapper for one GenApi node. Getters for attributes a node kind lacks return an
        /// empty string, SetValue returns false and enum lookups return zero; subclasses override
        /// only what they carry.
        /// </summary>
        protected string m_name;
        protected string m_type;
        protected string m_Description;
        protected string m_ToolTip;
        protected string m_address;
        protected string m_length;
        protected string Value;
        /// <summary>
        /// Borrowed node map pointer: SetNodemap only stores it and this class never frees it, so
        /// the owner must keep it alive while this object is used.
        /// </summary>
        protected unsafe GenApi_3_0.CNodeMapRef* m_node_map;

        private void Cleanup()
        {
        }

        /// <summary>
        /// Get the GenApi Node name
        /// </summary>
        /// <returns></returns>
        public unsafe string GetName()
        {
            return m_name;
        }

        /// <summary>
        /// Get the GenApi Node Description
        /// </summary>
        /// <returns></returns>
        public unsafe string GetDescription()
        {
            return m_Description;
        }

        /// <summary>
        /// Get the GenApi Node Tool Tip
        /// </summary>
        /// <returns></returns>
        public unsafe string GetToolTip()
        {
            return m_ToolTip;
        }

        /// <summary>
        /// Get the GenApi Node Type
        /// </summary>
        /// <returns></returns>
        public unsafe new string GetType()
        {
            // 'new' hides object.GetType, so a call through an object reference returns the
            // System.Type, not this node type string.
            return m_type;
        }

        /// <summary>
        /// Get the GenApi Node Min value
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetMin()
        {
            return "";
        }

        /// <summary>
        /// Get the GenApi Node Max value
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetMax()
        {
            return "";
        }

        /// <summary>
        /// Get the GenApi Node Increment value
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetInc()
        {
            return "";
        }

        /// <summary>
        /// Get the GenApi Node Address
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetAddress()
        {
            return m_address;
        }

        /// <summary>
        /// Get the GenApi Node Length
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetLength()
        {
            return m_length;
        }

        /// <summary>
        /// Get the GenApi Node LSB
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetLSB()
        {
            return "";
        }

        /// <summary>
        /// Get the GenApi Node MSB
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetMSB()
        {
            return "";
        }

        /// <summary>
        /// Get the GenApi Node Endianess
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetEndianess()
        {
            return "";
        }

        ///<summary>
        ///Get the Max GenApi Node Address 
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetMaxAddress()
        {
            return "";
        }

        ///<summary>
        ///Get the Max GenApi Node Length
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetMaxLength()
        {
            return "";
        }

        ///<summary>
        ///Get the Max GenApi Node LSB
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetMaxLSB()
        {
            return "";
        }

        ///<summary>
        ///Get the Max GenApi Node MSB
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetMaxMSB()
        {
            return "";
        }

        ///<summary>
        ///Get the Max GenApi Node Endianess
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetMaxEndianess()
        {
            return "";
        }

        /// <summary>
        /// Get the GenApi Node Formula
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetFormula()
        {
            return "";
        }

        /// <summary>
        /// Get the GenApi Node value
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetValue()
        {
            return "";
        }

        /// <summary>
        /// Set a value to the GenApi Node 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        virtual public unsafe bool SetValue(UInt32 value)
        {
            // Marshalled as a one-byte bool for native callers; the base never writes, so it
            // always reports false.
            return false;
        }

        /// <summary>
        /// Get a enum entry of a list
        /// </summary>
        /// <returns></returns>
        virtual public unsafe string GetEnumEntry()
        {
            return "";
        }

        /// <summary>
        /// Get the value of a enum entry
        /// </summary>
        /// <param name="EnumEntry"></param>
        /// <returns></returns>
        virtual public unsafe int GetValueOfEnumEntry(string EnumEntry)
        {
            return 0;
        }

        public unsafe void SetNodemap(GenApi_3_0.CNodeMapRef* node_map)
        {
            m_node_map = node_map;
        }

        public unsafe GenApi_3_0.CNodeMapRef* GetNodemap()
        {
            return m_node_map;
        }

        /// <summary>
        /// Converts to ANSI on the unmanaged heap and frees it right after the call, so atq must
        /// copy the bytes, not keep the pointer. Characters outside the ANSI code page are
        /// replaced.
        /// </summary>
        private unsafe void MarshalString(string s, std.VectorProxy* os)
        {
            IntPtr ptr = Marshal.StringToHGlobalAnsi(s);
            sbyte* tmp = (sbyte*)ptr.ToPointer();
            Module1.AssignCString(os, tmp);
            // FreeHGlobal must get the same address StringToHGlobalAnsi returned, so the IntPtr is
            // rebuilt from that pointer.
            IntPtr vptr = new IntPtr((void*)tmp);
            Marshal.FreeHGlobal(vptr);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) already does all the cleanup, so finalization is skipped after an
            // explicit dispose.
            GC.SuppressFinalize(this);
        }
    }
}
