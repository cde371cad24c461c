/*
 * Keeps a name and a native element block, reads the element count from that block, and runs
 * Destruct through the standard dispose pattern when disposed explicitly.
 */
using System.Windows.Forms;
using System;
using Velsalor.Resource;
using std;

namespace Velsalor.Device
{
    public partial class SynchronizationGroup : IDisposable
    {
        /// <summary>
        /// Null stands for a group without elements, for which Count returns 0.
        /// </summary>
        private unsafe std.gg* m_elements;
        private String m_name = null;

        /*! Element count. */
        public unsafe Int32 Count()
        {
            Int32 result = 0;
            std.gg* elements = m_elements;
            if (elements != null)
            {
                // The count is the 32-bit value four bytes into the block.
                result = *(int*)((byte*)elements + 4);
            }
            return result;
        }

        public void Name(String name)
        {
            m_name = name;
        }

        public String Name()
        {
            return m_name;
        }

        /// <summary>
        /// Destruct runs only on the disposing path; with disposing false nothing is released here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Destruct();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
