/*
 * Describes, for each tracking object, which of its values a data view shows and exports. The base
 * holds the object's guid, a kind tag and an on/off switch, and each subclass adds one flag per
 * value it can show. OptionSelected maps a TrackingOptionValue to the subclass's flag, so callers
 * can ask without knowing the kind; a value the subclass does not have answers false. The source
 * constructors carry a set's switch and flags over to a new guid.
 */
namespace Velsalor.Tracking {
    using System;

    /// <summary>
    /// Which values of one tracking object a data view shows and exports. Selected switches the
    /// object on or off as a whole.
    /// </summary>
    public class TrackingDataOptions : IDisposable {
        /// <summary>
        /// Protected so subclass constructors can set their own kind; the base leaves it None.
        /// </summary>
        protected Type m_type;
        private Guid m_tracking_object_guid;
        private bool m_selected;

        public TrackingDataOptions(Guid tracking_object_guid) {
            m_type = Type.None;
            m_tracking_object_guid = tracking_object_guid;
            // New options start switched on.
            m_selected = true;
        }

        public TrackingDataOptions() : this(Guid.Empty) {
        }

        public Type Type {
            get { return m_type; }
        }

        public Guid TrackingObjectGuid {
            get { return m_tracking_object_guid; }
            set { m_tracking_object_guid = value; }
        }

        public bool Selected {
            get { return m_selected; }
            set { m_selected = value; }
        }

        /// <summary>
        /// True when the value is shown; the base shows none.
        /// </summary>
        public virtual bool OptionSelected(TrackingOptionValue option) {
            return false;
        }

        /// <summary>
        /// Nothing to release here; a subclass holding resources overrides this.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The values of a marker: position, change, velocity and acceleration. A new set shows X and
    /// Y, or copies the set it is made from.
    /// </summary>
    public class TrackingDataOptionsMarker : TrackingDataOptions {
        public TrackingDataOptionsMarker(Guid tracking_object_guid, TrackingDataOptionsMarker source) : base(tracking_object_guid) {
            m_type = Type.TrackingMarker;
            // The defaults are applied first, so a set made without a source shows X and Y and
            // nothing else; with a source, every flag is then overwritten.
            X = true;
            Y = true;
            if (source != null) {
                // Selected is copied too, so a copy of a switched-off set is also off.
                Selected = source.Selected;
                X = source.X;
                Y = source.Y;
                dX = source.dX;
                dY = source.dY;
                VX = source.VX;
                VY = source.VY;
                V = source.V;
                AX = source.AX;
                AY = source.AY;
                A = source.A;
            }
        }

        public TrackingDataOptionsMarker(Guid tracking_object_guid) : this(tracking_object_guid, null) {
        }

        public TrackingDataOptionsMarker() : this(Guid.Empty, null) {
        }

        public bool X { get; set; }
        public bool Y { get; set; }
        public bool dX { get; set; }
        public bool dY { get; set; }
        public bool VX { get; set; }
        public bool VY { get; set; }
        public bool V { get; set; }
        public bool AX { get; set; }
        public bool AY { get; set; }
        public bool A { get; set; }

        public override bool OptionSelected(TrackingOptionValue option) {
            switch (option) {
                case TrackingOptionValue.X: return X;
                case TrackingOptionValue.Y: return Y;
                case TrackingOptionValue.dX: return dX;
                case TrackingOptionValue.dY: return dY;
                case TrackingOptionValue.VX: return VX;
                case TrackingOptionValue.VY: return VY;
                case TrackingOptionValue.V: return V;
                case TrackingOptionValue.AX: return AX;
                case TrackingOptionValue.AY: return AY;
                case TrackingOptionValue.A: return A;
                // Values of other kinds, such as Angle, are never shown for a marker.
                default: return false;
            }
        }
    }

    /// <summary>
    /// The value of an angle: the angle itself, shown by default.
    /// </summary>
    public class TrackingDataOptionsAngle : TrackingDataOptions {
        public TrackingDataOptionsAngle(Guid tracking_object_guid, TrackingDataOptionsAngle source) : base(tracking_object_guid) {
            m_type = Type.Angle;
            // On by default; a source then overrides it.
            Angle = true;
            if (source != null) {
                Selected = source.Selected;
                Angle = source.Angle;
            }
        }

        public TrackingDataOptionsAngle(Guid tracking_object_guid) : this(tracking_object_guid, null) {
        }

        public TrackingDataOptionsAngle() : this(Guid.Empty, null) {
        }

        public bool Angle { get; set; }

        public override bool OptionSelected(TrackingOptionValue option) {
            // Every other value, e.g. X, answers false for an angle.
            return (option == TrackingOptionValue.Angle) && Angle;
        }
    }
}
