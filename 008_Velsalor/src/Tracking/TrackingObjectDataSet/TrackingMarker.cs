using System;

namespace Velsalor.Tracking.TrackingObjectDataSet
{
    /// <summary>
    /// class holding the tracking marker information
    /// </summary>
    public class TrackingMarker : Base
    {
        // double values
        double m_x;
        double m_y;
        double m_dx;
        double m_dy;
        double m_vx;
        double m_vy;
        double m_v;
        double m_ax;
        double m_ay;
        double m_a;

        /// <summary>
        /// Time stamp key pairing this marker with a frame; unsigned, so it cannot be negative.
        /// </summary>
        ulong m_timemarker;

        /// <summary>
        /// constructor
        /// </summary>
        public TrackingMarker()
            : base()
        {
            // Set after the base constructor so that it replaces any type the base assigned,
            // letting callers tell markers from other data set objects.
            m_type = TrackingObjectDataSetType.TrackingMarker;
        }

        /// <summary>
        /// asnk position
        /// </summary>
        public Double X
        {
            set { m_x = value; }
            get { return m_x; }
        }

        /// <summary>
        /// asnk position
        /// </summary>
        public Double Y
        {
            set { m_y = value; }
            get { return m_y; }
        }

        /// <summary>
        /// asnk position
        /// </summary>
        public Double dX
        {
            set { m_dx = value; }
            get { return m_dx; }
        }

        /// <summary>
        /// asnk position
        /// </summary>
        public Double dY
        {
            set { m_dy = value; }
            get { return m_dy; }
        }

        /// <summary>
        /// the calculated velocity
        /// </summary>
        public Double VX
        {
            set { m_vx = value; }
            get { return m_vx; }
        }

        /// <summary>
        /// the calculated velocity
        /// </summary>
        public Double VY
        {
            set { m_vy = value; }
            get { return m_vy; }
        }

        /// <summary>
        /// the calculated velocity
        /// </summary>
        public Double V
        {
            // Total value, stored separately from VX and VY and never recomputed here, so callers
            // must keep it consistent with them.
            set { m_v = value; }
            get { return m_v; }
        }

        /// <summary>
        /// the calculated acceleration
        /// </summary>
        public Double AX
        {
            set { m_ax = value; }
            get { return m_ax; }
        }

        /// <summary>
        /// the calculated acceleration
        /// </summary>
        public Double AY
        {
            set { m_ay = value; }
            get { return m_ay; }
        }

        /// <summary>
        /// the calculated acceleration
        /// </summary>
        public Double A
        {
            set { m_a = value; }
            get { return m_a; }
        }

        /// <summary>
        /// the associated time marker
        /// </summary>
        public ulong TimeMarker
        {
            set { m_timemarker = value; }
            get { return m_timemarker; }
        }

        /// <summary>
        /// Lets the runtime deliver corrupted-state exceptions to this method, so the finally block
        /// still reaches base disposal when such an exception is raised during cleanup.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool managedResources)
        {
            // True when called through Dispose(), false when called from a finalizer; managed
            // members may only be touched on the true path.
            if (managedResources)
            {
                try
                {
                    // Local cleanup runs first so that it can still use state that base disposal
                    // may release.
                    Destruct();
                }
                finally
                {
                    // Inside finally, so the base class is always disposed even if local cleanup
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // Finalizer path: no local cleanup, only the base class releases its resources.
                base.Dispose(false);
            }
        }
        private void Destruct()
        {
        }

    }

    /// <summary>
    /// class to hold tracked angle
    /// </summary>
    public class TrackingAngle : Base
    {
        double m_angle;
        ulong m_timemarker;

        /// <summary>
        /// constructor
        /// </summary>
        public TrackingAngle()
            : base()
        {
        }

        /// <summary>
        /// the angle
        /// </summary>
        public double Angle
        {
            set { m_angle = value; }
            get { return m_angle; }
        }

        /// <summary>
        /// the associated time marker
        /// </summary>
        public ulong TimeMarker
        {
            set { m_timemarker = value; }
            get { return m_timemarker; }
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool managedResources)
        {
            // Same disposal order as TrackingMarker: local cleanup, then the base class in
            // finally.
            if (managedResources)
            {
                try
                {
                    Destruct();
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
        private void Destruct()
        {
        }
    }
}
