/*
 * One trajectory sample: a double-precision x and y position paired with an unsigned 64-bit time
 * marker, all read and written through virtual properties. Dispose follows the standard pattern,
 * but Destruct is empty, so disposing only suppresses finalization.
 */
using System;

namespace Velsalor.Tracking
{
    public class TrajectoryPoint : IDisposable
    {
        private double m_x;
        private double m_y;
        private UInt64 m_time_marker;
        public TrajectoryPoint(double x, double y, UInt64 time_marker)
        {
            m_x = x;
            m_y = y;
            m_time_marker = time_marker;
        }
        /// <summary>
        /// The parameterless form gives position (0, 0) at time marker 0.
        /// </summary>
        public TrajectoryPoint()
        {
            m_x = 0.0;
            m_y = 0.0;
            m_time_marker = 0;
        }

        unsafe private void Destruct()
        {
        }

        public virtual double X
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

        public virtual double Y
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

        /// <summary>
        /// The marker is stored as given; nothing here checks that markers along a trajectory
        /// increase.
        /// </summary>
        public virtual UInt64 TimeMarker
        {
            get
            {
                return m_time_marker;
            }
            set
            {
                m_time_marker = value;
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
