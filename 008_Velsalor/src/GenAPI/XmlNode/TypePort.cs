/*
 * Wraps a port node. It adds no properties of its own and passes the node and node map pointers to
 * the base Type constructor. Disposal calls the local Cleanup and then base disposal.
 */
using System;
using System.Xml;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velsalor.GenAPI.XmlNode
{
    public class TypePort : Type
    {
        public unsafe TypePort(GenApi_3_0.INode* node, GenApi_3_0.CNodeMapRef* node_map) : base (node, node_map)
        {

        }

        private void Cleanup()
        {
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
