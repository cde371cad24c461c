/*
 * Mutable integer coordinate pair for overlays, used for the variable selection points of
 * OverlayBase; the parameterless form gives (0, 0).
 */
using System;

namespace Velsalor.Project.Overlay
{
    public class Point
    {
        public Int32 x;
        public Int32 y;

        public Point(Int32 cx, Int32 cy)
        {
            x = cx;
            y = cy;
        }

        public Point()
        {
            x = 0;
            y = 0;
        }
    }
}
