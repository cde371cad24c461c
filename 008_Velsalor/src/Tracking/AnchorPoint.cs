/*
 * Mutable integer anchor coordinate whose X and Y properties are virtual, so derived classes can
 * change how they are read or stored; Dispose follows the standard pattern, but Destruct is empty,
 * so disposing releases nothing.
 */
using System;

namespace Velsalor.Tracking
{
    public class AnchorPoint : IDisposable
    {
        private Int32 m_x;
        private Int32 m_y;

        /*! Constructor of AnchorPoint. */
        public AnchorPoint(Int32 x, Int32 y)
        {
            m_x = x;
            m_y = y;
        }
        /*! Standard Constructor of AnchorPoint. */
        public AnchorPoint()
        {
            m_x = 0;
            m_y = 0;
        }

        unsafe private void Destruct()
        {
        }

        /// <summary>
        /// Get and set go straight to the field, with no bounds on the value.
        /// </summary>
        public virtual int X
        {
            get
            {
                return m_x;
            }
            set
            {
                m_x = value;
            }
        }

        public virtual int Y
        {
            get
            {
                return m_y;
            }
            set
            {
                m_y = value;
            }
        }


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
            System.GC.SuppressFinalize(this);
        }
    }
}
