namespace Velsalor.Tracking
{
    /// <summary>
    /// Follows a rectangular region through the frames of a sequence.
    /// </summary>
    class Tracker
    {
        private double _initX;
        private double _initY;
        private double _initWidth;
        private double _initHeight;

        /// <summary>
        /// The current box is never assigned in this class, so it stays at zero until set
        /// elsewhere.
        /// </summary>
        private double _boxX;
        private double _boxY;
        private double _boxWidth;
        private double _boxHeight;

        /// <summary>
        /// Sets the region the tracking starts with.
        /// </summary>
        public void SetInitialRegion(int x, int y, int width, int height)
        {
            _initX = x;
            _initY = y;
            _initWidth = width;
            _initHeight = height;
        }

        /// <summary>
        /// Returns the centre of the currently tracked region.
        /// </summary>
        public void GetCenter(out double x, out double y)
        {
            // Centre is origin plus half the size, e.g. x 10 and width 20 give 20.
            x = _boxWidth * 0.5 + _boxX;
            y = _boxHeight * 0.5 + _boxY;
        }
    }
}
