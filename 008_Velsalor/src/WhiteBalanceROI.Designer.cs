namespace Velsalor
{
    using System;
    using System.Drawing;
    
    public class WhiteBalanceROI
        : global::System.IDisposable
    {
        private readonly ROI m_roi;
        
        public WhiteBalanceROI()
        {
            m_roi = new ROI();
        }
        
        private void ReleaseResources()
        {
        }
        
        public WhiteBalanceROI op_Assign(WhiteBalanceROI rhs)
        {
            m_roi.op_Assign(rhs.m_roi);
            return this;
        }
        
        public void Left(int left)
        {
            m_roi.Left(left);
        }
        
        public int Left()
        {
            return m_roi.Left();
        }
        
        public void Right(int right)
        {
            m_roi.Right(right);
        }
        
        public int Right()
        {
            return m_roi.Right();
        }
        
        public void Top(int top)
        {
            m_roi.Top(top);
        }
        
        public int Top()
        {
            return m_roi.Top();
        }
        
        public void Bottom(int bottom)
        {
            m_roi.Bottom(bottom);
        }
        
        public int Bottom()
        {
            return m_roi.Bottom();
        }
        
        public int Width()
        {
            return m_roi.Width();
        }
        
        public int Height()
        {
            return m_roi.Height();
        }
        
        public void Draw(Graphics graphics)
        {
            using (Pen pen = new Pen(Color.Yellow, 5f))
            {
                graphics.DrawRectangle(pen, m_roi.Left(), m_roi.Top(), m_roi.Width(), m_roi.Height());
            }
        }
        
        public TriggerROISelection SelectedArea(int coord_x, int coord_y, int delta)
        {
            TriggerROISelection selection;
            if (coord_x > m_roi.Left() - delta && coord_x < m_roi.Left() + delta)
            {
                selection = TriggerROISelection.Left;
            }
            else if (coord_x > m_roi.Right() - delta && coord_x < m_roi.Right() + delta)
            {
                selection = TriggerROISelection.Right;
            }
            else if (coord_y > m_roi.Top() - delta && coord_y < m_roi.Top() + delta)
            {
                selection = TriggerROISelection.Top;
            }
            else if (coord_y > m_roi.Bottom() - delta && coord_y < m_roi.Bottom() + delta)
            {
                selection = TriggerROISelection.Bottom;
            }
            else if (coord_x > m_roi.Left() + delta && coord_x < m_roi.Right() - delta
                && coord_y > m_roi.Top() + delta && coord_y < m_roi.Bottom() + delta)
            {
                selection = TriggerROISelection.Inside;
            }
            else
            {
                selection = TriggerROISelection.Outside;
            }
            return selection;
        }
        
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    m_roi.Dispose();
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
