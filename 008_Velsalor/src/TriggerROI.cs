namespace Velsalor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Defines a rectangular region of interest
    /// </summary>
    public class TriggerROI : IDisposable
    {
        /// <summary>
        /// The colours are stored boxed as ValueType. Assignment copies the box reference, but
        /// boxed values cannot be changed in place, so the copies stay independent.
        /// </summary>
        private ValueType m_color_roi;
        private ValueType m_color_roi_triggered;
        private bool m_triggered;
        /// <summary>
        /// Readonly: op_Assign copies values into this same ROI instance, and the instance is
        /// disposed together with this object.
        /// </summary>
        private readonly ROI m_roi;
        private int m_opacity_in_percent;

        public TriggerROI()
        {
            m_roi = new ROI();
        }

        /// <summary>
        /// Assignment operator
        /// </summary>
        /// <param name="rhs">The right hand side parameter.</param>
        [SpecialName]
        public TriggerROI op_Assign(TriggerROI rhs)
        {
            // Copies the region in place into the ROI this object owns, rather than sharing the
            // ROI of rhs.
            m_roi.op_Assign(rhs.m_roi);

            m_triggered = rhs.m_triggered;
            m_color_roi = rhs.m_color_roi;
            m_color_roi_triggered = rhs.m_color_roi_triggered;
            m_opacity_in_percent = rhs.m_opacity_in_percent;

            return this;
        }

        private void DisposeManaged()
        {
        }

        /// <summary>
        /// Is the given triggerregion the active one, currently selected by the user. 
        /// </summary>
        /// <returns>
        /// <c>true</c> if the trigger region is the active one selected by the user.
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Triggered()
        {
            return m_triggered;
        }

        /// <summary>
        /// Sets the given triggerregion to the active one, selected by the user. 
        /// </summary>
        /// <param name="value">
        /// <c>true</c> if the trigger region is the active one selected by the user.
        /// </param>
        public void Triggered([MarshalAs(UnmanagedType.U1)] bool value)
        {
            m_triggered = value;
        }

        /// <summary>
        /// Return the X-coordinate of the left border of the trigger region.
        /// </summary>
        /// <returns>
        /// The X-coordinate of the left border of the trigger region.
        /// </returns>
        public int Left()
        {
            return m_roi.Left();
        }

        /// <summary>
        /// Sets the X-coordinate of the left border of the trigger region.
        /// </summary>
        /// <param name="value">The X-coordinate of the left border of the trigger region.</param>
        public void Left(int value)
        {
            m_roi.Left(value);
        }

        /// <summary>
        /// Return the X-coordinate of the right border of the trigger region.
        /// </summary>
        /// <returns>
        /// The X-coordinate of the right border of the trigger region.
        /// </returns>
        public int Right()
        {
            return m_roi.Right();
        }

        /// <summary>
        /// Sets the X-coordinate of the right border of the trigger region.
        /// </summary>
        /// <param name="value">The X-coordinate of the right border of the trigger region.</param>
        public void Right(int value)
        {
            m_roi.Right(value);
        }

        /// <summary>
        /// Return the Y-coordinate of the top border of the trigger region. 
        /// </summary>
        /// <returns>
        /// The Y-coordinate of the top border of the trigger region.
        /// </returns>
        public int Top()
        {
            return m_roi.Top();
        }

        /// <summary>
        /// Sets the Y-coordinate of the top border of the trigger region. 
        /// </summary>
        /// <param name="value">The Y-coordinate of the top border of the trigger region.</param>
        public void Top(int value)
        {
            m_roi.Top(value);
        }

        /// <summary>
        /// Return the Y-coordinate of the bottom border of the trigger region. 
        /// </summary>
        /// <returns>
        /// The Y-coordinate of the bottom border of the trigger region.
        /// </returns>
        public int Bottom()
        {
            return m_roi.Bottom();
        }

        /// <summary>
        /// Sets the Y-coordinate of the bottom border of the trigger region. 
        /// </summary>
        /// <param name="value">The Y-coordinate of the bottom border of the trigger region.</param>
        public void Bottom(int value)
        {
            m_roi.Bottom(value);
        }

        /// <summary>
        /// Return the X-coordinate of the area of interest.
        /// </summary>
        /// <returns>
        /// X-coordinate of the area of interest. 
        /// </returns>
        public int X()
        {
            // X and Y are aliases for Left and Top. Setting them goes through the same ROI
            // setters.
            return m_roi.Left();
        }

        /// <summary>
        /// Sets the X-coordinate of the area of interest.
        /// </summary>
        /// <param name="value">X-coordinate of the area of interest</param>
        public void X(int value)
        {
            m_roi.Left(value);
        }

        /// <summary>
        /// Return the Y-coordinate of the area of interest.
        /// </summary>
        /// <returns>
        /// Y-coordinate of the area of interest. 
        /// </returns>
        public int Y()
        {
            return m_roi.Top();
        }

        /// <summary>
        /// Sets the Y-coordinate of the area of interest.
        /// </summary>
        /// <param name="value">Y-coordinate of the area of interest.</param>
        public void Y(int value)
        {
            m_roi.Top(value);
        }

        /// <summary>
        /// Return the width of the area of interest.
        /// </summary>
        /// <returns>
        /// Width  of the area of interest. 
        /// </returns>
        public int Width()
        {
            return m_roi.Width();
        }

        /// <summary>
        /// Sets the width of the area of interest.
        /// </summary>
        /// <param name="value">The width of the area of interest.</param>
        public void Width(int value)
        {
            m_roi.Width(value);
        }

        /// <summary>
        /// Return the height of the area of interest.
        /// </summary>
        /// <returns>
        /// Height of the area of interest. 
        /// </returns>
        public int Height()
        {
            return m_roi.Height();
        }

        /// <summary>
        /// Sets the height of the area of interest.
        /// </summary>
        /// <param name="value">The height of the area of interest.</param>
        public void Height(int value)
        {
            m_roi.Height(value);
        }

        /// <summary>
        /// Gets the opacity of the trigger region
        /// </summary>
        /// <returns>The opacity</returns>
        public int Opacity()
        {
            return m_opacity_in_percent;
        }

        /// <summary>
        /// Sets the opacity of the trigger region
        /// </summary>
        /// <param name="value_in_percent">The opacity value</param>
        public void Opacity(int value_in_percent)
        {
            m_opacity_in_percent = value_in_percent;
        }

        /// <summary>
        /// Gets the selected edge, if any
        /// </summary>
        /// <param name="coord_x">The x coordinate</param>
        /// <param name="coord_y">The y coordinate</param>
        /// <param name="delta">The delta value to refine the selection</param>
        /// <returns>The <see cref="TriggerROISelection"/> status</returns>
        public TriggerROISelection SelectedArea(int coord_x, int coord_y, int delta)
        {
            TriggerROISelection result;

            if (coord_x > (m_roi.Left() - delta) && coord_x < (m_roi.Left() + delta))
            {
                result = TriggerROISelection.Left;
            }
            else if (coord_x > (m_roi.Right() - delta) && coord_x < (m_roi.Right() + delta))
            {
                result = TriggerROISelection.Right;
            }
            else if (coord_y > (m_roi.Top() - delta) && coord_y < (m_roi.Top() + delta))
            {
                result = TriggerROISelection.Top;
            }
            else if (coord_y > (m_roi.Bottom() - delta) && coord_y < (m_roi.Bottom() + delta))
            {
                result = TriggerROISelection.Bottom;
            }
            else if ((coord_x > (m_roi.Left() + delta) && coord_x < (m_roi.Right() - delta)) &&
                     (coord_y > (m_roi.Top() + delta) && coord_y < (m_roi.Bottom() + delta)))
            {
                result = TriggerROISelection.Inside;
            }
            else
            {
                result = TriggerROISelection.Outside;
            }

            return result;
        }

        /// <summary>
        /// The ROI is disposed in finally, so it is released even if DisposeManaged throws. This
        /// attribute also lets corrupted-state exceptions reach that finally block.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    ((IDisposable)this.m_roi).Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
