#define SHOW_LOCATION

using System;
using System.Drawing;
using Velsalor.Logging;
using Velsalor.Project;
using Velsalor.IO;
using Velsalor.Resource;
using System.Runtime.InteropServices;
using Velsalor.UI;
using AnchorPoint = Velsalor.Tracking.AnchorPoint;

namespace Velsalor
{
    namespace Measurement
    {
        #region Velsalor.Measurement.Enums
        /// <summary>
        /// Values 6 and 7 are unused. Inside this namespace the name resolves to this enum before
        /// System.Type. Tracking.Type numbers the same names differently: Point is 3 here and 4
        /// there.
        /// </summary>
        public enum Type
        {
            Unknown = 0,          // Typ unbekannt
            None = 1,             // invalid, just for identification
            Measurement = 2,      // "invalid", used for Measurement Sequences
            Point = 3,            // Single Point
            Reference = 4,        // Reference, no tracking
            Distance = 5,
            Speed = 6,
            Acceleration = 7,

            Line = 8,              // Line 
            Angle = 9,             // Angle
            Velocity = 10,          // Velocity 

            // The names other files use for the same values.
            MeasurementPoint = Point,
            MeasurementReference = Reference,
            MeasurementDistance = Distance,
            MeasurementCircleTray = Speed,
            MeasurementCircleHough = Acceleration,
            MeasurementLine = Line,
            MeasurementAngle = Angle,
            MeasurementVelocity = Velocity,
            Rectangle = Speed,
            Circle = Acceleration,

        };
        #endregion
        #region Velsalor.Measurement.Interface
        /// <summary>
        /// Tracking.ITracking has the same members except IsReferenced, but the two share no base
        /// interface.
        /// </summary>
        public interface IMeasurement
        {
            Type Type { get; }                      // Get Type 
       
            String Name { get; set; }               // Object Name

            int PositionX { get; set; }             // Object Pos. x []
            int PositionY { get; set; }             // Object Pos y []
        
            bool Selected                           // True - Element wird gerade verschoben
            {
                // U1 marshals the bool as a single byte in both directions.
                [return: MarshalAs(UnmanagedType.U1)]
                get;
                [param: MarshalAs(UnmanagedType.U1)]
                set;
            }
            int Width { get; }                      // Breite des Objektes []
            int Height { get; }                     // Höhe des Objektes []

            Color Color { get; set; }               // Farbe des Objektes, Default is blue

            [return: MarshalAs(UnmanagedType.U1)]
            bool IsReferenced(IMeasurement measurement);
            AnchorPoint AnchorPoint(int x, int y);  // Punkt zum Schieben des Objektes
            // long = imagenumber, all references dependent of the image number
            void MoveAnchorPoint(AnchorPoint point, int new_x, int new_y, long image_no);

            /// <summary>
            /// Any class already satisfies this through object.ToString, so declaring it does not
            /// force an override.
            /// </summary>
            String ToString();

            int Draw(Bitmap image, int image_width, int image_height);  // Malt das Objekt
        };
        #endregion
    }
}
