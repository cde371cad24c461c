using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace Velsalor.Controls
{
  public partial class ImageNavigator : UserControl
  {
    /// <summary>
    /// Max Value
    /// </summary>
    long m_maximum = 100;
    /// <summary>
    /// Min value
    /// </summary>
    long m_minimum = 1;
    /// <summary>
    /// Marker current 
    /// </summary>
    long m_current = 1;
    /// <summary>
    /// Marker trigger position
    /// </summary>
    long m_markerTriggerPosition = 1;
    /// <summary>
    /// Marker Begin
    /// </summary>
    long m_markerBegin = 1;
    /// <summary>
    /// Marker End
    /// </summary>
    long m_markerEnd = 100;
    /// <summary>
    ///  Marker Begin visible?
    /// </summary>
    bool m_markerBeginVisible = true;
    /// <summary>
    /// Marker End visible?
    /// </summary>
    bool m_markerEndVisible = true;
    /// <summary>
    /// Marker Current visible?
    /// </summary>
    bool m_markerCurrentVisible = true;
    /// <summary>
    /// Marker Trigger position visible?
    /// </summary>
    bool m_markerTriggerPositionVisible = true;
    /// <summary>
    /// Marker Begin x
    /// </summary>
    int m_posMarkerBegin;
    /// <summary>
    /// Marker current x
    /// </summary>
    int m_posMarkerCurrent;
    /// <summary>
    /// Marker End x
    /// </summary>
    int m_posMarkerEnd = 1;
    /// <summary>
    /// Marker trigger position x
    /// </summary>
    int m_posMarkerTriggerPosition;

    /// <summary>
    /// Border sice
    /// </summary>
    int m_thumbnailBorder = 5;

    /// <summary>
    /// Selected marker
    /// </summary>
    MarkerSelections m_selectedMarker = MarkerSelections.None;

    /// <summary>
    /// Thumbnails
    /// </summary>
    private List<Bitmap> m_thumbnails = null;

    /// <summary>
    /// Every mouse move may call Refresh, and double buffering avoids flicker from repeated full
    /// repaints.
    /// </summary>
    public ImageNavigator()
    {
      InitializeComponent();
      this.DoubleBuffered = true;
    }

    #region properties

    /// <summary>
    /// Set the maximum
    /// </summary>
    public long Number
    {
      get { return m_maximum; }
      set
      {
        m_maximum = value;
        // Compares the new maximum with the 1-based Current and MarkerEnd. Each one that exceeds it
        // is moved to the new maximum through its 1-based setter.
        if (m_maximum <= m_current)
        {
          Current = m_maximum;
        }
        if (m_maximum <= m_markerEnd)
        {
          MarkerEnd = m_maximum;
        }
      }
    }

    /// <summary>
    /// sets the current value
    /// </summary>
    public long Current
    {
      // Markers are stored 0-based but exposed 1-based. Every public getter adds 1 and every
      // setter subtracts 1.
      get { return m_current + 1; }
      set
      {
        // Only Current checks its range (1..maximum). Values outside it are silently ignored.
        // MarkerBegin, MarkerEnd and MarkerTriggerPosition accept any value.
        if ((value >= m_minimum) && (value <= m_maximum))
        {
          m_current = value - 1;
          this.Refresh();
        }
      }
    }

    public int ThumbnailHeight
    {
      get
      {
        // With a 5 px border on top and bottom, Height 79 gives 69.
        return this.Height - 2 * m_thumbnailBorder;
      }
    }

    /// <summary>
    /// Marker Begin
    /// </summary>
    public long MarkerBegin
    {
      get { return m_markerBegin + 1; }
      set
      {
        m_markerBegin = value - 1;
        this.Refresh();
      }
    }

    /// <summary>
    /// Marker End
    /// </summary>
    public long MarkerEnd
    {
      get { return m_markerEnd + 1; }
      set
      {
        m_markerEnd = value - 1;
        this.Refresh();
      }
    }

    /// <summary>
    /// Marker trigger position
    /// </summary>
    public long MarkerTriggerPosition
    {
      get { return m_markerTriggerPosition + 1; }
      set
      {
        m_markerTriggerPosition = value - 1;
        this.Refresh();
      }
    }

    /// <summary>
    /// Makrer Begin visible
    /// </summary>
    public bool MarkerBeginVisible
    {
      get { return m_markerBeginVisible; }
      set
      {
        m_markerBeginVisible = value;
        this.Refresh();
      }
    }

    /// <summary>
    /// Marker End visible
    /// </summary>
    public bool MarkerEndVisible
    {
      get { return m_markerEndVisible; }
      set
      {
        m_markerEndVisible = value;
        this.Refresh();
      }
    }

    /// <summary>
    /// Marker Trigger position visible
    /// </summary>
    public bool MarkerTriggerPositionVisible
    {
      get { return m_markerTriggerPositionVisible; }
      set
      {
        m_markerTriggerPositionVisible = value;
        this.Refresh();
      }
    }

    #endregion

    #region public functions

    /// <summary>
    /// Delete Thumbnails
    /// </summary>
    public void DeleteThumbNails()
    {
      // A null list means no thumbnails were ever added, and nothing happens.
      if (m_thumbnails != null)
      {
        int index = m_thumbnails.Count - 1;
        while (index > 0)
        {
          Bitmap lastBmp = m_thumbnails[index];
          m_thumbnails.RemoveAt(index);
          lastBmp.Dispose();
          lastBmp = null;
          index--;
        }
        m_thumbnails.Clear();
        System.GC.Collect();
      }
    }


    /// <summary>
    /// Add Thumbnails
    /// </summary>
    /// <param name="image_list"></param>
    public void AddThumbNails(List<System.Drawing.Bitmap> image_list)
    {
      // Replaces the whole set. The previous bitmaps go through DeleteThumbNails first.
      DeleteThumbNails();
      if (m_thumbnails == null)
      {
        m_thumbnails = new List<Bitmap>();
      }
      // Stores the caller's bitmaps themselves, not copies. DeleteThumbNails disposes stored
      // entries, so the caller should not reuse them after that.
      m_thumbnails.AddRange(image_list);
      this.Refresh();
    }

    /// <summary>
    /// Add Thumbnail
    /// </summary>
    /// <param name="image"></param>
    public void AddThumbNail(System.Drawing.Bitmap image)
    {
      if (m_thumbnails == null)
      {
        m_thumbnails = new List<Bitmap>();
      }
      // Appends without clearing, unlike AddThumbNails.
      m_thumbnails.Add(image);
      this.Refresh();
    }

    #endregion

    #region draw functions

    /// <summary>
    /// Repaint
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPaint(PaintEventArgs e)
    {
      // Skips all drawing on very narrow controls, where the layout arithmetic degenerates.
      if (this.Width > 10)
      {
        DrawThumbnails(e.Graphics);
        DrawBackground(e.Graphics);
        // The order matters. Thumbnails are drawn first, so the markers lie on top of them. End is
        // drawn before Begin so that DrawMarkerBegin sees the current end position. Current is
        // drawn last, so it is always on top.
        DrawMarkerEnd(e.Graphics);
        DrawMarkerBegin(e.Graphics);
        DrawMarkerTriggerPosition(e.Graphics);
        DrawMarkerCurrentValue(e.Graphics);
      }
      base.OnPaint(e);
    }

    /// <summary>
    /// Control was resized
    /// </summary>
    /// <param name="e"></param>
    protected override void OnResize(EventArgs e)
    {
      // Thumbnail count and marker pixels depend on Width, so they are recomputed on resize.
      this.Refresh();
      base.OnResize(e);
    }

    /// <summary>
    /// Background
    /// </summary>
    /// <param name="g"></param>
    private void DrawBackground(Graphics g)
    {
      // Only sets BackColor. The base class paints the background before OnPaint, so the first
      // paint still shows the designer's Silver.
      this.BackColor = Color.Black;
    }

    /// <summary>
    /// Draw the thumbnails
    /// </summary>
    /// <param name="g"></param>
    private void DrawThumbnails(Graphics g)
    {
      if (m_thumbnails != null && m_thumbnails.Count > 0)
      {
        int numOfThumbnails = m_thumbnails.Count;
        double thumbnailsStepToDraw = 1;

        // take some thumbnail info
        int thumbWidth = m_thumbnails[0].Width;
        // Only the first thumbnail's size is used. All thumbnails are assumed to share it.
        int thumbHeight = m_thumbnails[0].Height;

        int thumbXPosToDrawStep = 0;
        int thumbYPosToDraw = 0;
        double rectXPosToDraw = 0;
        double thumbGapX = 0;
        double nextRectStepX = 0;
        double thumbH2WRatio = 0.0;

        // client rect
        int controlWidth = this.Width;
        int controlHeight = this.Height;

        // calculating the number of thumbnails which are going to be drawn
        // according to control width and thumbnail width
        int numOfThumbnailsToDraw;
        double h;
        bool drawWithCorrectedRatio;
        {
          // h is how many native-width thumbnails fit across the control. A fraction below 0.5 is
          // dropped, and thumbnails keep their native size.
          h = (double)controlWidth / (double)thumbWidth;
          if (h - (int)h < 0.5)
          {
            numOfThumbnailsToDraw = (int)Math.Floor(h);
            drawWithCorrectedRatio = false;
            if (numOfThumbnailsToDraw == 0)
            {
              numOfThumbnailsToDraw = 1;
              drawWithCorrectedRatio = true;
            }
          }
          else
          {
            // A fraction of 0.5 or more rounds up, and the thumbnails are shrunk to fit. Width 235
            // with thumbnails 40 wide gives h = 5.875, so 6 thumbnails are drawn.
            numOfThumbnailsToDraw = (int)Math.Ceiling(h);
            drawWithCorrectedRatio = true;
          }

          // With no more thumbnails than slots, every thumbnail is drawn unscaled and in sequence.
          if (numOfThumbnailsToDraw >= numOfThumbnails)
          {
            numOfThumbnailsToDraw = numOfThumbnails;
            drawWithCorrectedRatio = false;
            thumbnailsStepToDraw = 1;
          }
          else
          {
            // Source stride for the middle slots. With 100 thumbnails in 6 slots the stride is
            // 100/5 = 20, giving indices 0, 20, 40, 60, 80 and 99.
            thumbnailsStepToDraw = (double)numOfThumbnails / ((double)numOfThumbnailsToDraw - 1.0);
          }

          nextRectStepX = thumbnailsStepToDraw;
        }

        // calculating width and height of thumbs as well 
        if (drawWithCorrectedRatio == true)
        {
          // Slot width = control width / count, and height follows the aspect ratio. With 235/6 =
          // 39 and a 40x30 source, the height is 29.
          thumbH2WRatio = (double)thumbWidth / (double)thumbHeight;
          // as in sample rate is editable we set width of thumb or stepX according to client width device and number of thumbs
          thumbXPosToDrawStep = controlWidth / numOfThumbnailsToDraw;
          // calculate 
          thumbYPosToDraw = (int)(((double)thumbXPosToDrawStep) / thumbH2WRatio);
        }
        else
        {
          thumbH2WRatio = (double)1.0 / (double)thumbHeight;
          thumbXPosToDrawStep = thumbWidth;
          thumbYPosToDraw = thumbHeight;
        }
        // Keeps the size at least 1 px, because new Bitmap with a zero size throws.
        thumbXPosToDrawStep = Math.Max(1, thumbXPosToDrawStep);
        thumbYPosToDraw = Math.Max(1, thumbYPosToDraw);

        // finally having all required data needed to render on dc
        if (numOfThumbnailsToDraw == 1)
        {
          // A single thumbnail is centred both ways.
          using (Bitmap bmp = new Bitmap(m_thumbnails[0], thumbXPosToDrawStep, thumbYPosToDraw))
            g.DrawImage(bmp, (controlWidth - thumbXPosToDrawStep) / 2, (controlHeight - thumbYPosToDraw) / 2, thumbXPosToDrawStep, thumbYPosToDraw);
        }
        else
        {
          // draw first and last thumbnail at start and end of device
          using (Bitmap bmp = new Bitmap(m_thumbnails[0], thumbXPosToDrawStep, thumbYPosToDraw))
            g.DrawImage(bmp, 0, (controlHeight - thumbYPosToDraw) / 2, thumbXPosToDrawStep, thumbYPosToDraw);
          // The first and last thumbnails are pinned to the edges, and the middle slots share the
          // remaining space.
          using (Bitmap bmp = new Bitmap(m_thumbnails[numOfThumbnails - 1], thumbXPosToDrawStep, thumbYPosToDraw))
            g.DrawImage(bmp, controlWidth - thumbXPosToDrawStep, (controlHeight - thumbYPosToDraw) / 2, thumbXPosToDrawStep, thumbYPosToDraw);
          // Gap = (Width - n * slotWidth) / (n - 1). With 235 - 6 * 39 over 5, the gap is 0.2 px.
          thumbGapX = ((double)(controlWidth - thumbXPosToDrawStep * 2 - (numOfThumbnailsToDraw - 2) * thumbXPosToDrawStep) / ((double)(numOfThumbnailsToDraw - 1)));
          rectXPosToDraw = thumbXPosToDrawStep + thumbGapX;

          for (int x = 1; x < (numOfThumbnailsToDraw - 1); ++x)
          {
            // Index round(k * stride) for k = 1..n-2. It stays below the thumbnail count because
            // (n-2)/(n-1) < 1.
            using (Bitmap bmp = new Bitmap(m_thumbnails[(int)Math.Round(nextRectStepX)], thumbXPosToDrawStep, thumbYPosToDraw))
              g.DrawImage(bmp, (int)rectXPosToDraw, (controlHeight - thumbYPosToDraw) / 2, thumbXPosToDrawStep, thumbYPosToDraw);
            // set next pos and step for next thumbs
            rectXPosToDraw += (thumbXPosToDrawStep + thumbGapX);
            nextRectStepX += thumbnailsStepToDraw;
          }
        }
      }
    }

    /// <summary>
    /// Marker Begin
    /// </summary>
    /// <param name="g"></param>
    private void DrawMarkerBegin(Graphics g)
    {
      if (m_markerBeginVisible)
      {
        Pen pen;
        Brush brush;
        Color color;
        if (m_selectedMarker == MarkerSelections.Begin)
        {
          pen = Pens.Lime;
          brush = Brushes.Lime;
          color = Color.Lime;
        }
        else
        {
          pen = Pens.Green;
          brush = Brushes.Green;
          color = Color.Green;
        }
        // Maps the 0-based index onto 0..Width-1 pixels: pos = round(index / (max - 1) * (Width -
        // 1)). With max 100 and Width 235, index 49 gives 116 and index 99 gives 234. The same
        // formula is used for all four markers.
        m_posMarkerBegin = (int)Math.Round((double)((double)100.0 * (double)m_markerBegin / (double)(m_maximum - 1)) * (double)(this.Width - 1) / (double)100);
        g.DrawLine(pen, new Point(m_posMarkerBegin, 0), new Point(m_posMarkerBegin, this.Height));
        Point[] point = new Point[3];
        point[0] = new System.Drawing.Point(m_posMarkerBegin - 9, 0);
        // m_posMarkerEnd was set by DrawMarkerEnd earlier in this paint. The triangle only extends
        // 10 px to the right when the end marker is more than 10 px away, so the begin and end
        // flags do not overlap.
        if ((m_posMarkerEnd - m_posMarkerBegin)>10)
          point[1] = new System.Drawing.Point(m_posMarkerBegin + 10, 0);
        else
          point[1] = new System.Drawing.Point(m_posMarkerBegin, 0);
        
        point[2] = new System.Drawing.Point(m_posMarkerBegin, 10);
        g.FillPolygon(brush, point);

        // set label on marker
        if (m_selectedMarker == MarkerSelections.Begin)
        {
          Point lbloc = m_lbMarkerBegin.Location;
          m_lbMarkerBegin.Text = (m_markerBegin + 1).ToString();
          m_lbMarkerBegin.BackColor = color;
          lbloc.Y = this.Height / 2 - m_lbMarkerBegin.Height / 2;
          // The label is centred on the marker and then clamped to 0..Width-labelWidth, so it
          // stays fully inside the control.
          int lbLocX = m_posMarkerBegin - (m_lbMarkerBegin.Width / 2);
          if(lbLocX < 0) 
            lbLocX= 0;
          else if((lbLocX + m_lbMarkerBegin.Width) > this.Width)
          {
            int diff = (lbLocX + m_lbMarkerBegin.Width) - this.Width;
            lbLocX -= diff;
          }
          lbloc.X = lbLocX;
          m_lbMarkerBegin.Location = lbloc;
          m_lbMarkerBegin.Visible = true;
        }
        else
          m_lbMarkerBegin.Visible = false;
      }
    }

    /// <summary>
    /// Marker End
    /// </summary>
    /// <param name="g"></param>
    private void DrawMarkerEnd(Graphics g)
    {
      if (m_markerEndVisible)
      {
        Pen pen;
        Brush brush;
        Color color;
        if (m_selectedMarker == MarkerSelections.End)
        {
          pen = Pens.DarkOrange;
          brush = Brushes.DarkOrange;
          color = Color.DarkOrange;
        }
        else
        {
          pen = Pens.Red;
          brush = Brushes.Red;
          color = Color.Red;
        }
        m_posMarkerEnd = (int)Math.Round((double)((double)100.0 * (double)m_markerEnd / (double)(m_maximum - 1)) * (double)(this.Width - 1) / (double)100);
        g.DrawLine(pen, new Point(m_posMarkerEnd, 0), new Point(m_posMarkerEnd, this.Height));
        Point[] point = new Point[3];
        // m_posMarkerBegin still holds the value from the previous paint here, because
        // DrawMarkerBegin runs after this method.
        if ((m_posMarkerEnd - m_posMarkerBegin) > 10)
          point[0] = new System.Drawing.Point(m_posMarkerEnd - 9, 0);
        else
          point[0] = new System.Drawing.Point(m_posMarkerEnd, 0);
        point[1] = new System.Drawing.Point(m_posMarkerEnd + 10, 0);
        point[2] = new System.Drawing.Point(m_posMarkerEnd, 10);
        g.FillPolygon(brush, point);

        // set label on marker
        if (m_selectedMarker == MarkerSelections.End)
        {
          Point lbloc = m_lbMarkerEnd.Location;
          m_lbMarkerEnd.Text = (m_markerEnd + 1).ToString();
          m_lbMarkerEnd.BackColor = color;
          lbloc.Y = this.Height / 2 - m_lbMarkerEnd.Height / 2;
          int lbLocX = m_posMarkerEnd - (m_lbMarkerEnd.Width / 2);
          if (lbLocX < 0)
            lbLocX = 0;
          else if ((lbLocX + m_lbMarkerEnd.Width) > this.Width)
          {
            int diff = (lbLocX + m_lbMarkerEnd.Width) - this.Width;
            lbLocX -= diff;
          }
          lbloc.X = lbLocX;
          m_lbMarkerEnd.Location = lbloc;
          m_lbMarkerEnd.Visible = true;
        }
        else
          m_lbMarkerEnd.Visible = false;
      }
    }

    /// <summary>
    /// Marker trigger position
    /// </summary>
    /// <param name="g"></param>
    private void DrawMarkerTriggerPosition(Graphics g)
    {
      if (m_markerTriggerPositionVisible)
      {
        Pen pen = Pens.Yellow; 
        Brush brush = Brushes.Yellow;
        Color color = Color.Yellow;
        m_posMarkerTriggerPosition = (int)Math.Round((double)((double)100.0 * (double)m_markerTriggerPosition / (double)(m_maximum - 1)) * (double)(this.Width - 1) / (double)100);
        g.DrawLine(pen, new Point(m_posMarkerTriggerPosition, 0), new Point(m_posMarkerTriggerPosition, this.Height));
        Point[] point = new Point[3];
        // The trigger marker is drawn with a triangle at both the bottom and the top. Current has
        // only the bottom one.
        point[0] = new System.Drawing.Point(m_posMarkerTriggerPosition - 10, this.Height);
        point[1] = new System.Drawing.Point(m_posMarkerTriggerPosition, this.Height-11);
        point[2] = new System.Drawing.Point(m_posMarkerTriggerPosition + 10, this.Height);
        g.FillPolygon(brush, point);
        point[0] = new System.Drawing.Point(m_posMarkerTriggerPosition - 9, 0);
        point[1] = new System.Drawing.Point(m_posMarkerTriggerPosition + 10, 0);
        point[2] = new System.Drawing.Point(m_posMarkerTriggerPosition, 10);
        g.FillPolygon(brush, point);
      }
    }

    /// <summary>
    ///  marker current
    /// </summary>
    /// <param name="g"></param>
    private void DrawMarkerCurrentValue(Graphics g)
    {
      if (m_markerCurrentVisible)
      {
        Pen pen;
        Brush brush;
        Color color;
        if (m_selectedMarker == MarkerSelections.Current)
        {
          pen = Pens.DeepSkyBlue;
          brush = Brushes.DeepSkyBlue;
          color = Color.DeepSkyBlue;
        }
        else
        {
          pen = Pens.Blue;
          brush = Brushes.Blue;
          color = Color.Blue;
        }
        m_posMarkerCurrent = (int)Math.Round((double)((double)100.0 * (double)m_current / (double)(m_maximum - 1)) * (double)(this.Width - 1) / (double)100);
        g.DrawLine(pen, new Point(m_posMarkerCurrent, 0), new Point(m_posMarkerCurrent, this.Height));
        Point[] point = new Point[3];
        point[0] = new System.Drawing.Point(m_posMarkerCurrent - 10, this.Height);
        point[1] = new System.Drawing.Point(m_posMarkerCurrent, this.Height - 11);
        point[2] = new System.Drawing.Point(m_posMarkerCurrent + 10, this.Height);
        g.FillPolygon(brush, point);

        // set label on marker
        if (m_selectedMarker == MarkerSelections.Current)
        {
          Point lbloc = m_lbCurrentPosition.Location;
          m_lbCurrentPosition.Text = (m_current + 1).ToString();
          m_lbCurrentPosition.BackColor = color;
          lbloc.Y = this.Height / 2 - m_lbCurrentPosition.Height / 2;
          int lbLocX = m_posMarkerCurrent - (m_lbCurrentPosition.Width / 2);
          if (lbLocX < 0)
            lbLocX = 0;
          else if ((lbLocX + m_lbCurrentPosition.Width) > this.Width)
          {
            int diff = (lbLocX + m_lbCurrentPosition.Width) - this.Width;
            lbLocX -= diff;
          }
          lbloc.X = lbLocX;
          m_lbCurrentPosition.Location = lbloc;
          m_lbCurrentPosition.Visible = true;
        }
        else
          m_lbCurrentPosition.Visible = false;
      }
    }
    #endregion

    #region events

    /// <summary>
    /// Changes the current value according to the mousepoint_x
    /// </summary>
    /// <param name="mousepoint_x"></param>
    private void SetCurrent(int mousepoint_x)
    {
      long oldCurrent = this.Current;
      // Converts x to ceil(x / Width * (max - 1)) and passes it to the 1-based setter. Width 235,
      // max 100, x 117 gives ceil(49.29) = 50. A result of 0 is rejected by the setter, so Current
      // stays unchanged.
      Current = (long)Math.Ceiling(((double)mousepoint_x / (double)this.Width) * (m_maximum - 1));
      // ValueSelected is raised only when the value actually changed.
      if( oldCurrent != this.Current )
      {
        if( this.ValueSelected!= null)
        {
        this.ValueSelected(this);
        }
      }
    }

    /// <summary>
    /// Changes the begin marker value according to the mousepoint_x
    /// </summary>
    /// <param name="mousepoint_x"></param>
    private void SetMarkerBegin(int mousepoint_x)
    {
      // Floor of the same scale. The result is clamped to 0..m_markerEnd-1, so begin always stays
      // at least one frame before end.
      int newValue = (int)Math.Floor((((double)mousepoint_x / (double)this.Width) * (m_maximum - 1)));
      if( newValue >= m_minimum - 1 && newValue < m_markerEnd)
        m_markerBegin = newValue;
      else if(newValue < 0)
        m_markerBegin = 0;
      else if(newValue >= m_markerEnd)
        m_markerBegin = m_markerEnd-1;

      // Raised on every drag step, even when the clamped value did not change.
      if( this.MarkerBeginChanged != null)
      {
        this.MarkerBeginChanged(this);
      }
    }

    /// <summary>
    /// Changes the end marker value according to the mousepoint_x
    /// </summary>
    /// <param name="mousepoint_x"></param>
    private void SetMarkerEnd(int mousepoint_x)
    {
      // Uses rounding instead of floor. The result is clamped to m_markerBegin+1..maximum-1, so
      // end always stays after begin.
      int newValue = (int)Math.Round((((double)mousepoint_x / (double)this.Width) * (m_maximum-1)));
      if(newValue > m_markerBegin && newValue < m_maximum)
        m_markerEnd = newValue;
      else if(newValue >= m_maximum)
        m_markerEnd = m_maximum-1;
      else if(newValue <= m_markerBegin)
        m_markerEnd = m_markerBegin + 1;

      if( this.MarkerEndChanged != null)
      {
        this.MarkerEndChanged(this);
      }
    }

    /// <summary>
    /// Changes the current value to the mouse X position
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ImageNavigator_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == System.Windows.Forms.MouseButtons.Left)
      {
        // A click only moves Current when no marker is hovered. Dragging a hovered marker is
        // handled in MouseMove.
        switch (m_selectedMarker)
        {
          case MarkerSelections.None:
            // change current value
            SetCurrent(e.X);
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// Change the values according to the mouse X position
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ImageNavigator_MouseMove(object sender, MouseEventArgs e)
    {
      if (e.Button == System.Windows.Forms.MouseButtons.Left)
      {
        // The selection is not re-evaluated while the left button is held. A drag keeps its marker
        // even when the pointer leaves the hit zone.
        switch (m_selectedMarker)
        {
          case MarkerSelections.Current:
            SetCurrent(e.X);
            break;
          case MarkerSelections.Begin:
            SetMarkerBegin(e.X);
            break;
          case MarkerSelections.End:
            SetMarkerEnd(e.X);
            break;
          default:
            break;
        }
        // The Set* methods do not repaint for begin and end, so the repaint happens here after
        // each drag step.
        this.Refresh();
      }
      else
      {     
        // The labels' MouseLeave does not come while this control holds the capture, so the
        // capture taken on a label's MouseEnter ends when the pointer is outside the control.
        if (!this.ClientRectangle.Contains(e.Location))
          this.Capture = false;
        // set the marker which is going to move
        MarkerSelections tmpSelectedMarker = m_selectedMarker;
        // Hit zones are tested in priority order: Current ±5 px, Begin -5..+2, End -2..+5. The
        // asymmetric zones let begin and end be grabbed from their outer side when they are close
        // together. The trigger marker cannot be dragged.
        if( (m_posMarkerCurrent - 5) <= e.X && (m_posMarkerCurrent+5) >= e.X  )
        {
          m_selectedMarker = MarkerSelections.Current;
        }
        else if( (m_posMarkerBegin - 5) <= e.X && (m_posMarkerBegin+2) >= e.X  )
        {
          m_selectedMarker = MarkerSelections.Begin;
        }
        else if( (m_posMarkerEnd -2) <= e.X && (m_posMarkerEnd+5) >= e.X  )
        {
          m_selectedMarker = MarkerSelections.End;
        }
        else
        {
          m_selectedMarker = MarkerSelections.None;
        }

        // refresh view if marker shoud be changed
        if( m_selectedMarker != tmpSelectedMarker)
        {
          this.Refresh();
        }
      }
      
      // set cursor
      switch (m_selectedMarker)
      {
        case MarkerSelections.Current:
          this.Cursor = Cursors.NoMoveHoriz;
          break;
        case MarkerSelections.Begin:
          // When begin and end are within 1 px, the cursor shows the only direction the marker can
          // still move.
          if( (m_posMarkerEnd - m_posMarkerBegin) <= 1 )
            this.Cursor = Cursors.PanWest;
          else
            this.Cursor = Cursors.NoMoveHoriz;
          break;
        case MarkerSelections.End:
          if( (m_posMarkerEnd - m_posMarkerBegin) <= 1 )
            this.Cursor = Cursors.PanEast;
          else
            this.Cursor = Cursors.NoMoveHoriz;
          break;
        case MarkerSelections.None:
          this.Cursor = Cursors.Cross;
          break;
      }
    }
    
    /// <summary>
    /// label current position mouse enter
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_lbCurrentPosition_MouseEnter(object sender, EventArgs e)
    {
      // The label sits above the markers. Capturing the mouse keeps MouseMove events coming to
      // this control while the pointer is over the label.
      this.Capture = true;
    }

    /// <summary>
    /// label current position mouse leave
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_lbCurrentPosition_MouseLeave(object sender, EventArgs e)
    {
      this.Capture = false;
    }

    /// <summary>
    /// label marker begin mouse enter
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_lbMarkerBegin_MouseEnter(object sender, EventArgs e)
    {
      this.Capture = true;
    }

    /// <summary>
    /// label marker begin mouse leave
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_lbMarkerBegin_MouseLeave(object sender, EventArgs e)
    {
      this.Capture = false;
    }

    /// <summary>
    /// label marker end mouse enter
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_lbMarkerEnd_MouseEnter(object sender, EventArgs e)
    {
      this.Capture = true;
    }

    /// <summary>
    /// label marker end mouse leave
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_lbMarkerEnd_MouseLeave(object sender, EventArgs e)
    {
      this.Capture = false;
    }
    #endregion

    #region events and eventhandler

    /// <summary>
    /// Handlers receive only the sender and read the 1-based properties for the new value.
    /// </summary>
    public event ValueSelectedEventHandler ValueSelected;

    public event MarkerBeginChangedEventHandler MarkerBeginChanged;

    public event MarkerEndChangedEventHandler MarkerEndChanged;
    #endregion
  }

  public delegate void ValueSelectedEventHandler(object sender);

  public delegate void MarkerBeginChangedEventHandler(object sender);

  public delegate void MarkerEndChangedEventHandler(object sender);

  /// <summary>
  /// List of availiabe markers
  /// </summary>
  enum MarkerSelections
  {
    /// <summary>
    /// None means no marker is hovered or dragged, and a click then moves Current.
    /// </summary>
    None = 0,
    Current = 1,
    Begin = 2,
    End = 3
  }
}
