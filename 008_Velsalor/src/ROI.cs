/*
 * Stores a rectangle as four edges and derives width and height from them, so changing Left or Top
 * keeps Right and Bottom where they are and changes the size. Example: Left 10 and Width(30) set
 * Right to 40; Left(20) then leaves Right at 40, and Width() returns 20. Copying goes through
 * op_Assign, which the copy constructor uses too.
 */
namespace Velsalor
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// A rectangular region of interest given by its edges. Width and Height are Right - Left and
    /// Bottom - Top; setting them moves the right or bottom edge.
    /// </summary>
    public class ROI : IDisposable
    {
        private int m_left;
        private int m_right;
        private int m_top;
        private int m_bottom;

        public ROI()
        {
        }

        public ROI(ROI other)
        {
            // Copies the edges; a null source leaves all four at zero.
            op_Assign(other);
        }

        [SpecialName]
        public ROI op_Assign(ROI rhs)
        {
            if (rhs != null)
            {
                m_left = rhs.m_left;
                m_right = rhs.m_right;
                m_top = rhs.m_top;
                m_bottom = rhs.m_bottom;
            }
            return this;
        }

        public int Left() { return m_left; }

        public void Left(int value) { m_left = value; }

        public int Right() { return m_right; }

        public void Right(int value) { m_right = value; }

        public int Top() { return m_top; }

        public void Top(int value) { m_top = value; }

        public int Bottom() { return m_bottom; }

        public void Bottom(int value) { m_bottom = value; }

        /// <summary>
        /// Not clamped: a Right left of Left gives a negative width.
        /// </summary>
        public int Width() { return m_right - m_left; }

        public void Width(int value) { m_right = m_left + value; }

        public int Height() { return m_bottom - m_top; }

        public void Height(int value) { m_bottom = m_top + value; }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
