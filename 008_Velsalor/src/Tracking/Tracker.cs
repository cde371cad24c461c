using System;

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
        /// The current box: Init sets it to the initial region and Update moves it.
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

        /// <summary>
        /// The look of the region, taken from the first frame: grey value per pixel, less its mean.
        /// Frames are the footage's: one byte per pixel, row by row.
        /// </summary>
        private double[] _template;
        private double _templateNorm;

        /// <summary>
        /// A match must correlate at least this much with the template; below it the marker is
        /// lost.
        /// </summary>
        private const double MinimumCorrelation = 0.5;

        /// <summary>
        /// True once Init has taken the template.
        /// </summary>
        public bool Initialized
        {
            get { return _template != null; }
        }

        /// <summary>
        /// Takes the initial region of frame as the template and as the current box. Returns false
        /// when the region lies outside the frame or shows no contrast to follow.
        /// </summary>
        public bool Init(byte[] frame, int width, int height)
        {
            _template = null;
            int x0 = Math.Max(0, (int)_initX), y0 = Math.Max(0, (int)_initY);
            int x1 = Math.Min(width, (int)(_initX + _initWidth)), y1 = Math.Min(height, (int)(_initY + _initHeight));
            if (x1 - x0 < 2 || y1 - y0 < 2)
            {
                return false;
            }
            int w = x1 - x0, h = y1 - y0;
            double[] template = Area(frame, width, x0, y0, w, h);
            double mean = 0.0;
            foreach (double value in template)
            {
                mean += value;
            }
            mean /= template.Length;
            double norm = 0.0;
            for (int i = 0; i < template.Length; i++)
            {
                template[i] -= mean;
                norm += template[i] * template[i];
            }
            if (norm <= 0.0)
            {
                return false;
            }
            _template = template;
            _templateNorm = Math.Sqrt(norm);
            _boxX = x0;
            _boxY = y0;
            _boxWidth = w;
            _boxHeight = h;
            return true;
        }

        /// <summary>
        /// Finds the template in frame within one box size around the current box, and moves the
        /// box there. Returns false, leaving the box where it was, when nothing there correlates
        /// well enough (the marker is lost) or Init has not succeeded.
        /// </summary>
        public bool Update(byte[] frame, int width, int height)
        {
            if (_template == null)
            {
                return false;
            }
            int w = (int)_boxWidth, h = (int)_boxHeight;
            int reach_x = Math.Max(w, 4), reach_y = Math.Max(h, 4);
            int from_x = Math.Max(0, (int)_boxX - reach_x), to_x = Math.Min(width - w, (int)_boxX + reach_x);
            int from_y = Math.Max(0, (int)_boxY - reach_y), to_y = Math.Min(height - h, (int)_boxY + reach_y);
            if (to_x < from_x || to_y < from_y)
            {
                return false;
            }
            // Only the search area is read: its top left corner is (from_x, from_y).
            int area_width = to_x - from_x + w;
            double[] plane = Area(frame, width, from_x, from_y, area_width, to_y - from_y + h);
            double best = MinimumCorrelation;
            int best_x = -1, best_y = -1;
            int n = w * h;
            for (int cy = from_y; cy <= to_y; cy++)
            {
                for (int cx = from_x; cx <= to_x; cx++)
                {
                    double sum = 0.0, sum_sq = 0.0, cross = 0.0;
                    for (int y = 0; y < h; y++)
                    {
                        int row = (cy - from_y + y) * area_width + cx - from_x;
                        for (int x = 0; x < w; x++)
                        {
                            double value = plane[row + x];
                            sum += value;
                            sum_sq += value * value;
                            cross += value * _template[y * w + x];
                        }
                    }
                    double spread = sum_sq - sum * sum / n;
                    if (spread <= 0.0)
                    {
                        continue;
                    }
                    // Normalised cross-correlation: 1 for the same pattern at any brightness.
                    double correlation = cross / (Math.Sqrt(spread) * _templateNorm);
                    // Of equal matches the one nearest the old box wins.
                    if (correlation > best + 1e-9 || (best_x >= 0 && Math.Abs(correlation - best) <= 1e-9 &&
                        Math.Abs(cx - _boxX) + Math.Abs(cy - _boxY) < Math.Abs(best_x - _boxX) + Math.Abs(best_y - _boxY)))
                    {
                        best = correlation;
                        best_x = cx;
                        best_y = cy;
                    }
                }
            }
            if (best_x < 0)
            {
                return false;
            }
            _boxX = best_x;
            _boxY = best_y;
            return true;
        }

        /// <summary>
        /// Follows the marker onto image image_no of the footage and records where it is found in
        /// the marker's trajectory. The first call starts from the marker's trajectory point on
        /// that image, or its position where it has none, with its search region (ROIWidth x
        /// ROIHeight) around it. Returns false when the marker is lost there; that image then
        /// keeps no position.
        /// </summary>
        public bool Follow(TrackingMarker marker, int image_no, byte[] frame, int width, int height, ulong time_marker)
        {
            bool found;
            if (!Initialized)
            {
                TrajectoryPoint start = marker.GetTrajectoryPoint(image_no);
                if (start != null && start.X >= 0 && start.Y >= 0)
                    SetInitialRegion((int)Math.Round(start.X - marker.ROIWidth / 2.0), (int)Math.Round(start.Y - marker.ROIHeight / 2.0), marker.ROIWidth, marker.ROIHeight);
                else
                    SetInitialRegion(marker.X - marker.ROIWidth / 2, marker.Y - marker.ROIHeight / 2, marker.ROIWidth, marker.ROIHeight);
                found = Init(frame, width, height);
            }
            else
            {
                found = Update(frame, width, height);
            }
            if (!found)
            {
                return false;
            }
            double x, y;
            GetCenter(out x, out y);
            // The trajectory holds one point per image; images not tracked are at (-1, -1).
            while (marker.NumberOfTrajectoryPoints() <= image_no)
            {
                marker.AddTrajectoryPoint(-1, -1, 0);
            }
            TrajectoryPoint point = marker.GetTrajectoryPoint(image_no);
            point.X = x;
            point.Y = y;
            point.TimeMarker = time_marker;
            // The marker does not see a change of its points, so its data sets are computed anew.
            marker.ReCalculateDataSet();
            if (marker.IndexStop <= marker.IndexStart)
            {
                marker.IndexStart = image_no;
                marker.IndexStop = image_no + 1;
            }
            else
            {
                marker.IndexStart = Math.Min(marker.IndexStart, image_no);
                marker.IndexStop = Math.Max(marker.IndexStop, image_no + 1);
            }
            marker.X = (int)Math.Round(x);
            marker.Y = (int)Math.Round(y);
            return true;
        }

        /// <summary>
        /// Follows the marker over the images first to last of the footage, one after the other,
        /// backwards when last comes before first, and records its trajectory. Stops where the
        /// marker is lost or an image cannot be read; returns the number of images it was found on.
        /// </summary>
        public unsafe int Follow(TrackingMarker marker, Project.Footage footage, int first, int last)
        {
            int width = (int)footage.ResolutionX(), height = (int)footage.ResolutionY();
            byte[] frame = new byte[width * height];
            int step = (last >= first) ? 1 : -1;
            int found = 0;
            for (int image_no = first; image_no != last + step; image_no += step)
            {
                ulong time_marker = 0;
                bool read;
                fixed (byte* pixels = frame)
                {
                    read = footage.GetImage((uint)image_no, (sbyte*)pixels, &time_marker);
                }
                if (!read || !Follow(marker, image_no, frame, width, height, time_marker))
                {
                    break;
                }
                found++;
            }
            return found;
        }

        /// <summary>
        /// The grey values of the w x h area of frame at (x0, y0), row by row.
        /// </summary>
        private static double[] Area(byte[] frame, int width, int x0, int y0, int w, int h)
        {
            double[] area = new double[w * h];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    area[y * w + x] = frame[(y0 + y) * width + x0 + x];
                }
            }
            return area;
        }
    }
}
