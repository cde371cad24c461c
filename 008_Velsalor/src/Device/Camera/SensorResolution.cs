namespace Velsalor.Device.Camera
{
    /// <summary>
    /// A sensor resolution a camera offers: x columns by y rows. CameraBase keeps the list of them
    /// in its SensorResolutionListRoot (+212).
    /// </summary>
    public class SensorResolution
    {
        public int x;
        public int y;

        public SensorResolution()
        {
        }

        public SensorResolution(int width, int height)
        {
            x = width;
            y = height;
        }
    }
}
