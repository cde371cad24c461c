using System;
using System.Runtime.InteropServices;
using System.Drawing;
using Velsalor.IO;
using Velsalor.Resource;
using Velsalor.Logging;
using Velsalor.Measurement;
using Velsalor.UI;

namespace Velsalor
{
    namespace Tracking
    {
        #region Velsalor.Tracking.Enums
        /// <summary>
        /// Inside this namespace the name resolves to this enum, not System.Type. Angle is 5 here
        /// but 9 in Measurement.Type, so never cast between the two.
        /// </summary>
        public enum Type
        {
            Unknown = 0,          // Typ unbekannt
            None = 1,             // invalid, just for identification
            TrackingMarker = 2,   // Tracking Marker
            TrackingObject = 3,   // Tracking Objekt
            Point = 4,            // Single Point
            Angle = 5,            // Angle

            Line = 6,             // Line
            Reference = 7,        // Reference
            TrackingVector = 8,
            TrackingContour = 9,

            // The names other files use for the same values.
            TrackingPoint = Point,
            TrackingAngle = Angle,
            TrackingReference = Reference,
        };

        public enum TrackingOptionValue
        {
            /// <summary>
            /// Each pair of axis values is followed by its combined value: VX and VY, then V; AX
            /// and AY, then A.
            /// </summary>
            Angle = 0,
            X = 1,
            Y = 2,
            dX = 3,
            dY = 4,
            VX = 5,
            VY = 6,
            V  = 7,
            AX = 8,
            AY = 9,
            A  = 10,
        };

        public enum TrackingObjectDataSetType
        {
            /// <summary>
            /// None is 2, so a zero-initialised value reads as TrackingMarker, not None.
            /// </summary>
            TrackingMarker = 0,     // Track
            Angle = 1,              // Angle
            None = 2
        };

        #endregion
        #region Velsalor.Tracking.Interface
        /// <summary>
        /// Mirrors IMeasurement without IsReferenced. The two interfaces share no base, so code
        /// written for one does not accept the other.
        /// </summary>
        public interface ITracking
        {
            Type Type { get; }                              // Get Type 

            String Name { get; set; }                       // Object Name

            int PositionX { get; set; }                     // Object Pos. x []
            int PositionY { get; set; }                     // Object Pos y []

            bool Selected                                   // True - Element wird gerade verschoben
            {
                // U1 marshals the bool as a single byte in both directions.
                [return: MarshalAs(UnmanagedType.U1)]
                get;
                [param: MarshalAs(UnmanagedType.U1)]
                set;
            }
            int Width { get; }                              // Breite des Objektes []
            int Height { get; }                             // Höhe des Objektes []

            Color Color { get; set; }                       // Farbe des Objektes, Default is blue

            AnchorPoint AnchorPoint(int x, int y);          // Punkt zum Schieben des Objektes
            // long = imagenumber, all references dependent of the image number
            void MoveAnchorPoint(AnchorPoint point, int new_x, int new_y, long image_no); 
            
            /// <summary>
            /// object.ToString already satisfies this member, so implementers are not forced to
            /// override it.
            /// </summary>
            String ToString();                              // Get string paramter

            int Draw(Bitmap image, int image_width, int image_height); // Malt das Objekt
        };
        #endregion Velsalor.Tracking.Interface
    }
}
