using System;
using System.Linq;

namespace Velsalor.Measurement {
	/// <summary>
	/// Provides factory methods for the creation of measurements.
	/// </summary>
	static class Factory {
		/// <summary>
		/// Creates a new measurement.
		/// </summary>
		/// <param name="type">Measurement type.</param>
		/// <param name="x_pos">x position</param>
		/// <param name="y_pos">y position</param>
		/// <param name="res_x">Image resolution width</param>
		/// <param name="res_y">Image resolution height</param>
		/// <returns>Measurement object</returns>
		internal static Measurement CreateMeasurement(Type type, int x_pos, int y_pos, int res_x, int res_y) {
			// Scale grows by one per started 1920 pixels of width, e.g. 1920 gives 1, 1921 to 3840
			// give 2, 4096 gives 3; res_y is not used.
			int scale = (int)Math.Ceiling((double)res_x / 1920.0);
			// A width of zero or less would give a scale of zero or below, so the scale never
			// drops below 1.
			scale = Math.Max(1, scale);
			Measurement measurement = null;
			switch (type) {
                case Type.MeasurementPoint:
                    measurement = new Point(x_pos, y_pos, scale);
					break;
                case Type.MeasurementReference:
                    measurement = new Reference(x_pos, y_pos, scale);
					break;
                case Type.MeasurementDistance:
                    measurement = new Distance(x_pos, y_pos, scale);
					break;
                // Circle types create nothing here, so the caller gets null and must handle it, as
                // for any unlisted type.
                case Type.MeasurementCircleTray:
                    break;
                case Type.MeasurementCircleHough:
                    break;
                case Type.MeasurementLine:
                    measurement = new Line(x_pos, y_pos, scale);
					break;
                case Type.MeasurementAngle:
                    measurement = new Angle(x_pos, y_pos, scale);
					break;
                case Type.MeasurementVelocity:
                    measurement = new Velocity(x_pos, y_pos, scale);
					break;
			}

			// Null for circle types and for any type without a case.
			return measurement;
		}
	}
}
