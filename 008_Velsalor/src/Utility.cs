/*
 * Provides static helpers that pass measurement and tracking-object creation on to their
 * factories, with the position and resolution unchanged, plus a sleep that blocks the calling
 * thread.
 */
namespace Velsalor
{
    /// <summary>
    /// Helpers the footage view calls by these names.
    /// </summary>
    internal static class Utility
    {
        internal static Measurement.Measurement CreateNewMeasurement(Measurement.Type type, int x_pos, int y_pos, int res_x, int res_y)
        {
            return Measurement.Factory.CreateMeasurement(type, x_pos, y_pos, res_x, res_y);
        }

        internal static Tracking.TrackingObject CreateNewTrackingObject(Tracking.Type type, int x_pos, int y_pos, int res_x, int res_y)
        {
            return Tracking.Factory.CreateTracking(type, x_pos, y_pos, res_x, res_y);
        }

        internal static void Sleep(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }
    }
}
