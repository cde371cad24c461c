using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Velsalor.Controls;
using Velsalor.Project;

namespace Velsalor
{
    /// <summary>
    /// The image canvas of the footage, camera and SSD screens: the current image, zoomed (in
    /// percent), mirrored and turned, with an ImageNavigator strip below it for the thumbnails,
    /// the current image and the set-in, set-out and trigger markers. Given a footage, it shows the
    /// footage's processing, overlays, measurements and tracking objects and makes the footage's
    /// thumbnails; given only images (Image), it shows them as they are. A miniature view shows
    /// where the visible part lies while the image is larger than the canvas.
    /// </summary>
    public partial class ui_image_view : UserControl
    {
        public delegate void MarkerChangedEventHandler(object sender, uint image_no);
        public delegate void SelectImageEventHandler(object sender, uint image_no);
        public delegate void MouseClickCoordEventHandler(object sender, int image_click_coord_x, int image_click_coord_y);
        public delegate void ViewEventHandler(object sender);
        public delegate void SetStatusTextEventHandler(object sender, string text);

        public event MarkerChangedEventHandler SetInChanged;
        public event MarkerChangedEventHandler SetOutChanged;
        public event SelectImageEventHandler SelectImage;
        public event MouseClickCoordEventHandler LeftMouseButtonClick;
        public event ViewEventHandler RightMouseButtonClick;
        public event ViewEventHandler MiddleMouseButtonZoomFit;
        public event ViewEventHandler MouseWheelZoomIn;
        public event ViewEventHandler MouseWheelZoomOut;
        public event ViewEventHandler ImageIsShown;
        public event SetStatusTextEventHandler SetStatusText;

        private readonly Footage m_footage;
        private readonly Panel m_scroll;
        private readonly Canvas m_canvas;
        private readonly ImageNavigator m_navigator;
        private ui_miniature_view m_miniature;
        private bool m_miniature_busy;
        private bool m_miniature_again;
        // The thread that makes the view (the UI thread); the work other threads ask of it before its handle is made.
        private readonly System.Threading.Thread m_ui_thread = System.Threading.Thread.CurrentThread;
        private MethodInvoker m_before_handle;
        private bool m_handle_made;
        private bool m_show_waiting;
        private readonly SemaphoreSlim m_lock_image_creation = new SemaphoreSlim(1, 1);
        private readonly object m_bitmap_lock = new object();

        private unsafe Velsalor.Imaging.Image* m_image;
        private long m_image_no;
        // The number of the image in m_bitmap, set with it: m_image_no changes before the bitmap.
        private long m_shown_image_no;
        private ulong m_time_marker;
        private string m_time_text = "";
        private Bitmap m_bitmap;

        private double m_zoom = 100.0;
        private double m_zoom_min = 1.0;
        private double m_zoom_max = 1600.0;
        private bool m_mirror_horizontal;
        private bool m_mirror_vertical;
        private double m_rotation;

        /// <summary>The number of thumbnails made of a footage, spread over its images.</summary>
        public const int ThumbnailCount = 16;

        /// <summary>A view of images handed in through Image (camera, SSD).</summary>
        public ui_image_view() : this(null, 0, 0)
        {
        }

        /// <summary>
        /// A view of the footage's images: images and trigger_position are the length and trigger
        /// that the navigator shows (a group's, for a footage that is part of one).
        /// </summary>
        public ui_image_view(Footage footage, long images, long trigger_position)
        {
            m_footage = footage;
            SuspendLayout();
            m_navigator = new ImageNavigator();
            m_navigator.Dock = DockStyle.Bottom;
            m_navigator.Number = Math.Max(1, images);
            m_navigator.MarkerBegin = 1;
            m_navigator.MarkerEnd = Math.Max(1, images);
            m_navigator.MarkerTriggerPosition = trigger_position + 1;
            m_navigator.MarkerTriggerPositionVisible = footage != null;
            m_navigator.ValueSelected += delegate (object sender) { SelectImage?.Invoke(this, (uint)m_navigator.Current); };
            m_navigator.MarkerBeginChanged += delegate (object sender) { SetInChanged?.Invoke(this, (uint)m_navigator.MarkerBegin); };
            m_navigator.MarkerEndChanged += delegate (object sender) { SetOutChanged?.Invoke(this, (uint)m_navigator.MarkerEnd); };
            m_scroll = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Black };
            m_canvas = new Canvas(this);
            m_scroll.Controls.Add(m_canvas);
            m_scroll.Scroll += delegate { ShowMiniature(); };
            m_scroll.Resize += delegate { ShowMiniature(); };
            Controls.Add(m_scroll);
            Controls.Add(m_navigator);
            BackColor = Color.Black;
            ResumeLayout(false);
            if (footage != null)
            {
                m_mirror_horizontal = footage.DisplayMirrorHorizontal();
                m_mirror_vertical = footage.DisplayMirrorVertical();
                m_rotation = footage.DisplayRotation();
            }
        }

        /// <summary>The footage shown, or null.</summary>
        public Footage Footage()
        {
            return m_footage;
        }

        /// <summary>The bitmap shown (as processed, turned, mirrored and drawn on), or null.</summary>
        public Bitmap ShownBitmap()
        {
            lock (m_bitmap_lock)
                return m_bitmap;
        }

        /// <summary>The number (0-based) of the image shown.</summary>
        public long ImageNumber()
        {
            lock (m_bitmap_lock)
                return m_shown_image_no;
        }

        #region image

        /// <summary>Callers hold this while they write the image that the view shows.</summary>
        public void LockImageCreation()
        {
            m_lock_image_creation.Wait();
        }

        public void UnlockImageCreation()
        {
            m_lock_image_creation.Release();
        }

        /// <summary>
        /// Shows image image_no (0-based) with its time: the view keeps the image to redraw it
        /// and shows a copy of it. Called between Lock- and UnlockImageCreation, from any thread.
        /// </summary>
        public unsafe void Image(Velsalor.Imaging.Image* image, long image_no, string time)
        {
            m_image = image;
            m_image_no = image_no;
            m_time_text = time ?? "";
            Render();
        }

        /// <summary>As Image, with the time marker that a footage's sequence-parameter overlay shows.</summary>
        public unsafe void Image(Velsalor.Imaging.Image* image, long image_no, ulong time_marker)
        {
            m_time_marker = time_marker;
            string time;
            using (TimeMarker tm = new TimeMarker(m_footage != null ? m_footage.TimemarkerReference() : 0))
                time = tm.TimeToString(time_marker);
            Image(image, image_no, time);
        }

        /// <summary>
        /// Draws the image again, with the footage's current processing parameters and overlays,
        /// and the view's mirror and rotation. Skipped while another thread writes the image.
        /// </summary>
        public void Actualize()
        {
            if (!m_lock_image_creation.Wait(200))
                return;
            try
            {
                Render();
            }
            finally
            {
                m_lock_image_creation.Release();
            }
        }

        private unsafe void Render()
        {
            Velsalor.Imaging.Image* image = m_image;
            if (image == null)
                return;
            NativeImage.Process(image, m_footage != null ? m_footage.ProcessingParameter() : null);
            Bitmap bmp = NativeImage.ToBitmap(image, m_mirror_horizontal, m_mirror_vertical, m_rotation);
            if (bmp == null)
                return;
            if (m_footage != null)
                DrawFootage(bmp, m_footage, (int)m_image_no, m_time_marker);
            Bitmap old;
            bool waiting;
            lock (m_bitmap_lock)
            {
                old = m_bitmap;
                m_bitmap = bmp;
                m_shown_image_no = m_image_no;
                // Until the handle is made one showing waits (see OnUiThread) and shows the newest image.
                waiting = m_show_waiting;
                m_show_waiting = !m_handle_made;
            }
            // The canvas paints only m_bitmap, under the lock.
            if (old != null)
                old.Dispose();
            if (waiting)
                return;
            OnUiThread(delegate
            {
                lock (m_bitmap_lock)
                    m_show_waiting = false;
                if (m_image_no + 1 >= 1 && m_image_no + 1 <= m_navigator.Number)
                    m_navigator.Current = m_image_no + 1;
                ResizeCanvas();
                m_canvas.Invalidate();
                ImageIsShown?.Invoke(this);
            });
        }

        /// <summary>
        /// Draws the footage's shown overlays (text, logo, sequence parameters), its top-level
        /// measurements and its tracking objects onto bmp, at their positions on the shown image.
        /// </summary>
        public static void DrawFootage(Bitmap bmp, Footage footage, int image_no, ulong time_marker)
        {
            bool turned = footage.DisplayRotation() == 90 || footage.DisplayRotation() == 270;
            int size_x = turned ? footage.ResolutionY() : footage.ResolutionX();
            int size_y = turned ? footage.ResolutionX() : footage.ResolutionY();
            using (Graphics g = Graphics.FromImage(bmp))
            using (TimeMarker tm = new TimeMarker(footage.TimemarkerReference()))
            {
                g.TextContrast = 12;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                for (int i = 0; i < footage.GetNumberOfOverlays(); i++)
                {
                    OverlayBase overlay = footage.GetOverlay(i);
                    if (overlay == null || !overlay.IsShown())
                        continue;
                    OverlayDataBase data = null;
                    if (overlay.Type() == Project.Overlay.Type.SEQ_PARAMETER)
                    {
                        OverlaySequenceParameterData seq = new OverlaySequenceParameterData();
                        seq.m_resX = size_x;
                        seq.m_resY = size_y;
                        seq.m_imageNo = (ulong)(image_no + 1);
                        seq.m_images = footage.NumberOfImages();
                        seq.m_time = tm.TimeToString(time_marker);
                        seq.m_exposure = footage.ExposureTime();
                        seq.m_speed = footage.Framerate();
                        data = seq;
                    }
                    overlay.Draw(g, size_x, size_y, data);
                }
            }
            for (int i = 0; i < footage.GetNumberOfMeasurements(); i++)
            {
                Measurement.Measurement measurement = footage.GetMeasurement(i);
                if (measurement != null && measurement.TopLevel)
                    measurement.Draw(bmp, bmp.Width, bmp.Height);
            }
            for (int i = 0; i < footage.GetNumberOfTrackingObjects(); i++)
            {
                Tracking.TrackingObject tracking_object = footage.GetTrackingObject(i);
                if (tracking_object != null)
                {
                    tracking_object.ImageNo = image_no;
                    tracking_object.Draw(bmp, bmp.Width, bmp.Height);
                }
            }
        }

        /// <summary>
        /// Makes the footage's thumbnails again (ThumbnailCount images spread over the footage,
        /// processed, turned and mirrored as shown) and puts them into the navigator.
        /// </summary>
        public unsafe void ActualizeThumbnails()
        {
            if (m_footage == null || m_footage.NumberOfImages() == 0)
                return;
            List<Bitmap> thumbnails = new List<Bitmap>();
            Velsalor.Imaging.Image* image = NativeImage.Create(m_footage);
            try
            {
                uint count = (uint)Math.Min(ThumbnailCount, m_footage.NumberOfImages());
                int height = Math.Max(8, m_navigator.ThumbnailHeight);
                for (uint i = 0; i < count; i++)
                {
                    uint image_no = (uint)((ulong)i * m_footage.NumberOfImages() / count);
                    if (!NativeImage.Read(image, m_footage, image_no, out ulong time))
                        continue;
                    NativeImage.Process(image, m_footage.ProcessingParameter());
                    using (Bitmap bmp = NativeImage.ToBitmap(image, m_mirror_horizontal, m_mirror_vertical, m_rotation))
                    {
                        if (bmp == null)
                            continue;
                        int width = Math.Max(1, bmp.Width * height / Math.Max(1, bmp.Height));
                        thumbnails.Add(new Bitmap(bmp, width, height));
                    }
                }
            }
            finally
            {
                NativeImage.Delete(image);
            }
            OnUiThread(delegate { m_navigator.AddThumbNails(thumbnails); });
        }

        /// <summary>The number of thumbnails the navigator holds.</summary>
        internal int ThumbnailsShown()
        {
            var field = typeof(ImageNavigator).GetField("m_thumbnails", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            List<Bitmap> list = field != null ? field.GetValue(m_navigator) as List<Bitmap> : null;
            return list != null ? list.Count : 0;
        }

        #endregion

        #region markers

        /// <summary>Set-in marker at image_no (1-based).</summary>
        public void SetMarkerSetIn(int image_no)
        {
            OnUiThread(delegate { m_navigator.MarkerBegin = image_no; m_navigator.MarkerBeginVisible = true; });
        }

        public void SetMarkerSetIn(uint image_no)
        {
            SetMarkerSetIn((int)image_no);
        }

        /// <summary>Set-out marker at image_no (1-based).</summary>
        public void SetMarkerSetOut(int image_no)
        {
            OnUiThread(delegate { m_navigator.MarkerEnd = image_no; m_navigator.MarkerEndVisible = true; });
        }

        public void SetMarkerSetOut(uint image_no)
        {
            SetMarkerSetOut((int)image_no);
        }

        public long MarkerSetIn()
        {
            return m_navigator.MarkerBegin;
        }

        public long MarkerSetOut()
        {
            return m_navigator.MarkerEnd;
        }

        #endregion

        #region mirror, rotation

        public bool MirrorHorizontal()
        {
            return m_mirror_horizontal;
        }

        public void MirrorHorizontal(bool mirror)
        {
            m_mirror_horizontal = mirror;
            if (m_footage != null)
                m_footage.DisplayMirrorHorizontal(mirror);
        }

        public bool MirrorVertical()
        {
            return m_mirror_vertical;
        }

        public void MirrorVertical(bool mirror)
        {
            m_mirror_vertical = mirror;
            if (m_footage != null)
                m_footage.DisplayMirrorVertical(mirror);
        }

        /// <summary>The rotation in degrees clockwise: 0, 90, 180 or 270.</summary>
        public double Rotation()
        {
            return m_rotation;
        }

        /// <summary>Turns to angle, brought into 0..360 and to the nearest quarter turn.</summary>
        public void Rotation(double angle)
        {
            double turn = Math.Round(angle / 90.0) * 90.0;
            m_rotation = ((turn % 360.0) + 360.0) % 360.0;
        }

        #endregion

        #region zoom

        /// <summary>The zoom in percent of the image's size.</summary>
        public double ZoomFactor()
        {
            return m_zoom;
        }

        public void ZoomFactor(double zoom)
        {
            m_zoom = Math.Max(m_zoom_min, Math.Min(m_zoom_max, zoom));
            OnUiThread(delegate { ResizeCanvas(); m_canvas.Invalidate(); });
        }

        public double ZoomFactorMin()
        {
            return m_zoom_min;
        }

        public void ZoomFactorMin(double zoom)
        {
            m_zoom_min = zoom;
            if (m_zoom < zoom)
                ZoomFactor(zoom);
        }

        public double ZoomFactorMax()
        {
            return m_zoom_max;
        }

        public void ZoomFactorMax(double zoom)
        {
            m_zoom_max = zoom;
            if (m_zoom > zoom)
                ZoomFactor(zoom);
        }

        /// <summary>Doubles the zoom, up to the maximum; returns the new zoom.</summary>
        public double ZoomIn()
        {
            ZoomFactor(m_zoom * 2.0);
            return m_zoom;
        }

        /// <summary>Halves the zoom, down to the minimum; returns the new zoom.</summary>
        public double ZoomOut()
        {
            ZoomFactor(m_zoom / 2.0);
            return m_zoom;
        }

        /// <summary>The zoom at which the whole image fits the canvas; returns it.</summary>
        public double ZoomFit()
        {
            Size image = ImageSize();
            Size area = m_scroll.ClientSize;
            if (image.Width > 0 && image.Height > 0 && area.Width > 0 && area.Height > 0)
                ZoomFactor(100.0 * Math.Min((double)area.Width / image.Width, (double)area.Height / image.Height));
            return m_zoom;
        }

        private Size ImageSize()
        {
            lock (m_bitmap_lock)
            {
                if (m_bitmap != null)
                    return m_bitmap.Size;
            }
            if (m_footage != null)
            {
                bool turned = m_rotation == 90 || m_rotation == 270;
                return turned ? new Size(m_footage.ResolutionY(), m_footage.ResolutionX()) : new Size(m_footage.ResolutionX(), m_footage.ResolutionY());
            }
            return Size.Empty;
        }

        private void ResizeCanvas()
        {
            Size image = ImageSize();
            Size size = new Size((int)Math.Round(image.Width * m_zoom / 100.0), (int)Math.Round(image.Height * m_zoom / 100.0));
            if (m_canvas.Size != size)
            {
                // Mono's scrolled panel keeps the scroll range of the canvas's old size: the size
                // changes at the origin, and the view scrolls back as far as the new size allows.
                Point scrolled = m_scroll.AutoScrollPosition;
                m_scroll.AutoScrollPosition = Point.Empty;
                m_canvas.Size = size;
                m_scroll.AutoScrollPosition = new Point(-scrolled.X, -scrolled.Y);
            }
            ShowMiniature();
        }

        /// <summary>
        /// Shows the miniature view in the canvas's corner while the zoomed image is larger than
        /// the canvas, with the visible part marked; hides it otherwise.
        /// </summary>
        private void ShowMiniature()
        {
            // Mono's Show and Hide of the miniature wait for its window to map or unmap and handle
            // other messages meanwhile, which resize or scroll the view and call this again: the
            // call running then places the miniature once more instead.
            if (m_miniature_busy)
            {
                m_miniature_again = true;
                return;
            }
            m_miniature_busy = true;
            do
            {
                m_miniature_again = false;
                PlaceMiniature();
            }
            while (m_miniature_again);
            m_miniature_busy = false;
        }

        private void PlaceMiniature()
        {
            Size area = m_scroll.ClientSize;
            bool larger = m_canvas.Width > area.Width || m_canvas.Height > area.Height;
            if (!larger)
            {
                if (m_miniature != null)
                    m_miniature.Hide();
                return;
            }
            if (m_miniature == null)
            {
                m_miniature = new ui_miniature_view();
                m_miniature.TopLevel = false;
                Controls.Add(m_miniature);
                m_miniature.BringToFront();
            }
            int width = 120;
            int height = Math.Max(1, width * m_canvas.Height / Math.Max(1, m_canvas.Width));
            m_miniature.Size = new Size(width, height);
            m_miniature.Location = new Point(Math.Max(0, area.Width - width - 4), 4);
            Point scroll = m_scroll.AutoScrollPosition;
            m_miniature.DrawImageBorder(MiniatureRectangle(new Size(m_canvas.Width, m_canvas.Height), area, new Point(-scroll.X, -scroll.Y), m_miniature.ClientSize));
            // Showing the miniature takes the focus; the canvas keeps it for the mouse wheel.
            bool focused = m_canvas.Focused;
            m_miniature.Show();
            if (focused)
                m_canvas.Focus();
        }

        /// <summary>The visible part (area at offset of the whole zoomed image) scaled into the miniature's size.</summary>
        internal static Rectangle MiniatureRectangle(Size whole, Size area, Point offset, Size miniature)
        {
            if (whole.Width <= 0 || whole.Height <= 0)
                return Rectangle.Empty;
            double fx = (double)miniature.Width / whole.Width, fy = (double)miniature.Height / whole.Height;
            return new Rectangle((int)(offset.X * fx), (int)(offset.Y * fy),
                (int)Math.Ceiling(Math.Min(area.Width, whole.Width) * fx), (int)Math.Ceiling(Math.Min(area.Height, whole.Height) * fy));
        }

        #endregion

        private void OnUiThread(MethodInvoker action)
        {
            if (IsDisposed)
                return;
            // Mono's InvokeRequired is false on every thread until the handle is made, and the
            // handles of the view and its canvas are made while the footage's read thread shows
            // its first image: work of other threads waits for the handle.
            if (System.Threading.Thread.CurrentThread != m_ui_thread)
            {
                lock (m_bitmap_lock)
                {
                    if (!m_handle_made)
                    {
                        m_before_handle += action;
                        return;
                    }
                }
                if (IsHandleCreated)
                    BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            MethodInvoker actions;
            lock (m_bitmap_lock)
            {
                actions = m_before_handle;
                m_before_handle = null;
                m_handle_made = true;
            }
            if (actions != null)
                BeginInvoke(actions);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (m_bitmap_lock)
                {
                    if (m_bitmap != null)
                        m_bitmap.Dispose();
                    m_bitmap = null;
                }
                if (m_miniature != null)
                    m_miniature.Dispose();
                m_navigator.DeleteThumbNails();
            }
            base.Dispose(disposing);
        }

        /// <summary>The canvas: paints the shown bitmap at the zoom and reports the mouse in image coordinates.</summary>
        private sealed class Canvas : Control
        {
            private readonly ui_image_view m_view;

            public Canvas(ui_image_view view)
            {
                m_view = view;
                // Not double-buffered: Mono's GDI+ draws a 24-bit bitmap unscaled (zoom 100 %)
                // into the buffer as black. The bitmap fills the canvas, so it is painted over no
                // background and does not flicker.
                BackColor = Color.Black;
            }

            protected override void OnPaintBackground(PaintEventArgs e)
            {
                if (m_view.ShownBitmap() == null)
                    base.OnPaintBackground(e);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                lock (m_view.m_bitmap_lock)
                {
                    if (m_view.m_bitmap == null)
                        return;
                    e.Graphics.InterpolationMode = m_view.m_zoom >= 100 ? System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor : System.Drawing.Drawing2D.InterpolationMode.Bilinear;
                    e.Graphics.DrawImage(m_view.m_bitmap, new Rectangle(0, 0, Width, Height));
                }
            }

            private Point ToImage(Point p)
            {
                double f = m_view.m_zoom / 100.0;
                return new Point((int)(p.X / f), (int)(p.Y / f));
            }

            /// <summary>The footage's pixel that the shown (mirrored, then turned) image has at p.</summary>
            private Point ToFootage(Point p)
            {
                Size shown = m_view.ImageSize();
                bool turned = m_view.m_rotation == 90 || m_view.m_rotation == 270;
                int w = turned ? shown.Height : shown.Width, h = turned ? shown.Width : shown.Height;
                Point q = m_view.m_rotation == 90 ? new Point(p.Y, h - 1 - p.X) : m_view.m_rotation == 180 ? new Point(w - 1 - p.X, h - 1 - p.Y) : m_view.m_rotation == 270 ? new Point(w - 1 - p.Y, p.X) : p;
                if (m_view.m_mirror_horizontal)
                    q.X = w - 1 - q.X;
                if (m_view.m_mirror_vertical)
                    q.Y = h - 1 - q.Y;
                return q;
            }

            protected override void OnMouseClick(MouseEventArgs e)
            {
                base.OnMouseClick(e);
                if (e.Button == MouseButtons.Left)
                {
                    Point p = ToImage(e.Location);
                    m_view.LeftMouseButtonClick?.Invoke(m_view, p.X, p.Y);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    m_view.RightMouseButtonClick?.Invoke(m_view);
                }
                else if (e.Button == MouseButtons.Middle)
                {
                    if (m_view.MiddleMouseButtonZoomFit != null)
                        m_view.MiddleMouseButtonZoomFit(m_view);
                    else
                        m_view.ZoomFit();
                }
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                Point p = ToFootage(ToImage(e.Location));
                m_view.SetStatusText?.Invoke(m_view, "X: " + p.X + "  Y: " + p.Y + "  " + m_view.m_time_text);
            }

            protected override void OnMouseWheel(MouseEventArgs e)
            {
                base.OnMouseWheel(e);
                if (e.Delta > 0)
                {
                    if (m_view.MouseWheelZoomIn != null) m_view.MouseWheelZoomIn(m_view); else m_view.ZoomIn();
                }
                else if (e.Delta < 0)
                {
                    if (m_view.MouseWheelZoomOut != null) m_view.MouseWheelZoomOut(m_view); else m_view.ZoomOut();
                }
            }

            protected override void OnMouseEnter(EventArgs e)
            {
                base.OnMouseEnter(e);
                Focus();
            }
        }
    }
}
