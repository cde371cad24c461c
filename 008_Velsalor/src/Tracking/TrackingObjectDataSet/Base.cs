/*
 * Base of tracking data sets that carries only a type tag: it starts as None and callers read it
 * through Type. Since m_type is protected, only this class and derived classes can change it.
 */
using System;

namespace Velsalor.Tracking.TrackingObjectDataSet
{
    public class Base : IDisposable
    {
        /*! Constructor of Base. */
        public Base()
        {
            m_type = TrackingObjectDataSetType.None;
        }

        unsafe private void Destruct()
        {
        }

        public TrackingObjectDataSetType Type
        {
            get
            {
                return m_type;
            }
        }

        protected TrackingObjectDataSetType m_type;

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
