using System;
using System.Linq;

namespace Velsalor.Tracking
{
    /// <summary>
    /// Provides factory methods for the creation of tracking objects.
    /// </summary>
    static class Factory
    {
        /// <summary>
        /// Creates a new tracking object.
        /// </summary>
        /// <param name="type">Tracking type.</param>
        /// <param name="x_pos">x position</param>
        /// <param name="y_pos">y position</param>
        /// <param name="res_x">Image resolution width</param>
        /// <param name="res_y">Image resolution height</param>
        /// <returns>Tracking object</returns>
        internal static TrackingObject CreateTracking(Type type, int x_pos, int y_pos, int res_x, int res_y)
        {
            // Same scaling as for measurements: 3840 pixels wide gives 2, 3841 gives 3; the height
            // is ignored.
            int scale = (int)Math.Ceiling((double)res_x / 1920.0);
            // Keeps the scale at least 1 for zero or negative widths.
            scale = Math.Max(1, scale);
            TrackingObject tracking = null;
            switch (type)
            {
                case Type.TrackingMarker:
                    tracking = new TrackingMarker(x_pos, y_pos, scale);
                    break;
                // Vector and contour tracking create no object, so the method returns null for
                // them.
                case Type.TrackingVector:
                    break;
                case Type.TrackingPoint:
                    tracking = new Point(x_pos, y_pos, scale);
                    break;
                case Type.TrackingAngle:
                    tracking = new Angle(x_pos, y_pos, scale);
                    break;
                case Type.TrackingContour:
                    break;
                case Type.TrackingReference:
                    tracking = new Reference(x_pos, y_pos, scale);
                    break;
            }

            // Null for vector, contour and any unlisted type.
            return tracking;
        }
    }
}
