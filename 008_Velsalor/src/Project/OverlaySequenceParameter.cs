using System;
using System.Drawing;
using System.Runtime.InteropServices;
namespace Velsalor.Project
{
    using Convert = System.Convert;
    public class OverlaySequenceParameterData : OverlayDataBase
    {
        public int m_resX;
        public int m_resY;
        public int m_exposure;
        public int m_speed;
        public UInt64 m_images;
        public UInt64 m_imageNo;
        public String m_time;
    }

    /// <summary>
    /// Text overlay that lists the enabled recording details, one per line, and resizes itself to
    /// fit that text each time it is drawn with data.
    /// </summary>
    public class OverlaySequenceParameter :  OverlayBase, IDisposable
    {
        private Color           m_color;
        private Font            m_font;
        private string          m_text;
        private bool            m_resolution;
        private bool            m_exposuretime;
        private bool            m_speed;
        private bool            m_nofImages;
        private bool            m_imageNumber;
        private bool            m_timeStamp;

        /// <summary>
        /// Constructor
        /// </summary>
        public OverlaySequenceParameter()
        {
            // Passed on to the base class for the selection frame; its meaning is defined there.
            m_selectionFramePoints  = 16;

            m_pos_x                 = 0;
            m_pos_y                 = 0;
            m_width                 = 100;
            m_height                = 50;
            // Lower bound on how small the overlay may be resized; returned by WidthMin and
            // HeightMin.
            m_width_min             = 10;
            m_height_min            = 10;

            m_type                  = Overlay.Type.SEQ_PARAMETER;
            m_text                  = "";
            m_name                  = "";
            m_isShown               = true;
            m_color                 = System.Drawing.Color.Black;
            // The overlay owns this font and disposes it when the font is replaced or the overlay
            // is disposed.
            m_font                  = new Font("Arial", 25);
            // Every field starts disabled, so a new overlay draws empty text until at least one
            // field is switched on.
            m_resolution            = false;
            m_exposuretime          = false;
            m_speed                 = false; 
            m_nofImages             = false;
            m_imageNumber           = false;
            m_timeStamp             = false; 
        }


        /// <summary>
        /// Releases the owned font. Called only from Dispose(true).
        /// </summary>
        private void DisposeFont()
        {
            IDisposable disposable;
            disposable = m_font as IDisposable;
            disposable?.Dispose();
        }

        public void Name( string name )
        {
            m_name = name;
        }

        public override string Name()
        {
            return m_name;
        }

        /// <summary>
        /// Overlay object type
        /// </summary>
        /// <returns>The type <see cref="Overlay.Type"/></returns>
        public override Overlay.Type Type()
        {
            return m_type;
        }

        /// <summary>
        /// Returns whether the overlay is shown
        /// </summary>
        /// <returns>Is the overlay shown</returns>
        public override bool IsShown()
        {
            return m_isShown;
        }

        /// <summary>
        /// Shows / Hides the overlay
        /// </summary>
        /// <param name="show">Should the overlay be shown</param>
        public override void Show(bool show)
        {
            m_isShown = show;
        }

        /// <summary>
        /// Sets the X-position of the overlay
        /// </summary>
        /// <param name="pos_x">The X-position</param>
        public override void PosX(int pos_x)
        {
            m_pos_x = pos_x;
        }

        /// <summary>
        /// Returns the X-position of the overlay
        /// </summary>
        /// <returns>The X-position</returns>
        public override int PosX()
        {
            return m_pos_x;
        }

        /// <summary>
        /// Sets the Y-position of the overlay
        /// </summary>
        /// <param name="pos_y">The Y-position</param>
        public override void PosY(int pos_y)
        {
            m_pos_y = pos_y;
        }

        /// <summary>
        /// Returns the Y-position of the overlay
        /// </summary>
        /// <returns>The Y-position</returns>
        public override int PosY()
        {
            return m_pos_y;
        }

        /// <summary>
        /// Sets the width of the overlay
        /// </summary>
        /// <param name="width">The width</param>
        public override void Width(int width)
        {
            m_width = width;
        }

        /// <summary>
        /// Returns the width of the overlay
        /// </summary>
        /// <returns>The width</returns>
        public override int Width()
        {
            return m_width;
        }

        /// <summary>
        /// Sets the height of the overlay
        /// </summary>
        /// <param name="height">The height</param>
        public override void Height(int height)
        {
            m_height = height;
        }

        /// <summary>
        /// The height of the overlay
        /// </summary>
        /// <returns>The height</returns>
        public override int Height()
        {
            return m_height;
        }

        /// <summary>
        /// The minimum width of the overlay
        /// </summary>
        /// <returns>The minimum width</returns>
        public  override int WidthMin() 
        { 
            return m_width_min; 
        }


        /// <summary>
        /// The minimum height of the overlay
        /// </summary>
        /// <returns>The minimum height</returns>
        public override int HeightMin() 
        { 
            return m_height_min; 
        }

        /// <summary>
        /// Sets the color of the object 
        /// </summary>
        /// <param name="color">The color of the text</param>
        public void Color(Color color)
        {
            m_color = color;
        }

        /// <summary>
        /// Returns the color of the object 
        /// </summary>
        /// <returns>The color</returns>
        public Color Color()
        {
            return m_color;
        }

        /// <summary>
        /// Sets the font of the object.
        /// </summary>
        /// <param name="font">A <see cref="Font"/></param>
        public void Font(Font font)
        {
            // The old font is disposed before the new one is stored, so a Font returned earlier by
            // Font() must not be used after this call.
            IDisposable disposable;

            disposable = m_font as IDisposable;

            if (disposable != null)
                disposable.Dispose();

            // A clone is stored so the caller keeps ownership of the font it passed in and may
            // dispose it. A null argument throws here, after the old font is already disposed.
            m_font = (Font)(font.Clone());
        }

        /// <summary>
        /// Gets the font
        /// </summary>
        /// <returns>the font</returns>
        public Font Font()
        {
            // Returns the instance this overlay owns, not a copy. Callers must not dispose it.
            return m_font;
        }

        /// <summary>
        /// Returns status of the display resolution 
        /// </summary>
        /// <returns>boolean</returns>
        public bool Resolution()
        {
            return m_resolution;
        }

        /// <summary>
        /// Set display resolution
        /// </summary>
        /// <param name="enable">boolean</param>
        public void Resolution(bool enable)
        {
            m_resolution = enable;
        }

        /// <summary>
        /// Returns status of the display exposuretime
        /// </summary>
        /// <returns>boolean</returns>
        public bool ExposureTime()
        {
            return m_exposuretime;
        }

        /// <summary>
        /// Set display exposuretime
        /// </summary>
        /// <param name="enable">boolean</param>
        public void ExposureTime(bool enable)
        {
            m_exposuretime = enable;
        }

        /// <summary>
        /// Returns status of the speed
        /// </summary>
        /// <returns>boolean</returns>
        public bool Speed()
        {
            return m_speed;
        }

        /// <summary>
        /// Set display speed
        /// </summary>
        /// <param name="enable">boolean</param>
        public void Speed(bool enable)
        {
            m_speed = enable;
        }

        /// <summary>
        /// Returns status of the display numberOfImages
        /// </summary>
        /// <returns>boolean</returns>
        public bool NumberOfImages()
        {
            return m_nofImages;
        }

        /// <summary>
        /// Set display numberOfImages
        /// </summary>
        /// <param name="enable">boolean</param>
        public void NumberOfImages(bool enable)
        {
            m_nofImages = enable;
        }

        /// <summary>
        /// Returns status of the display imageNumber
        /// </summary>
        /// <returns>boolean</returns>
        public bool ImageNumber()
        {
            return m_imageNumber;
        }

        /// <summary>
        /// Set display imageNumber
        /// </summary>
        /// <param name="enable">boolean</param>
        public void ImageNumber(bool enable)
        {
            m_imageNumber = enable;
        }

        /// <summary>
        /// Returns status of the display timeStamp
        /// </summary>
        /// <returns>boolean</returns>
        public bool Timestamp()
        {
            return m_timeStamp;
        }

        /// <summary>
        /// Set display timeStamp
        /// </summary>
        /// <param name="enable">boolean</param>
        public void Timestamp( bool enable )
        {
            m_timeStamp = enable;
        }

        /// <summary>
        /// Returns whether the overlay is selected
        /// </summary>
        /// <returns>Is the overlay selected</returns>
        public override bool Selected()
        {
            return m_isSelected;
        }

        /// <summary>
        /// Selects the overlay
        /// </summary>
        /// <remarks>
        /// The selection frame will be drawn if selected is true 
        /// </remarks>
        /// <param name="enable">Selects the overlay if true</param>
        public override void Selected(bool enable)
        {
            m_isSelected = enable;
        }

        /// <summary>
        /// Draws the overlay onto the input image
        /// </summary>
        /// <param name="image">A <see cref="Velsalor.Imaging.Image"/></param>
        /// <param name="size_x">The X-size of the given image</param>
        /// <param name="size_y">The Y-size of the given image</param>
        /// <param name="param"></param>
        public override unsafe void Draw(Velsalor.Imaging.Image* image, int size_x, int size_y, Object param)
        {

        }


        /// <summary>
        /// Draws the overlay onto a given .NET graphics object
        /// </summary>
        /// <param name="graphics">A <see cref="Graphics"/> object, the overlay should be drawn onto</param>
        /// <param name="size_x">The X-size of the given .NET graphics object</param>
	    /// <param name="size_y">The Y-size of the given .NET graphics object</param>
        ///	<param name="param"></param>
        public override void Draw(Graphics graphics,  int size_x, int size_y, Object param)
        {
            if (graphics != null)
            {
                // The text is rebuilt from scratch on every call. With a null param it stays
                // empty, and the last computed width and height are reused.
                m_text = "";

                String text;
                PointF posDraw = new PointF();
                Size textSize;
                int textheight;

                posDraw.X = m_pos_x;
                posDraw.Y = m_pos_y;

                // This brush is created on every draw and is never disposed here.
                SolidBrush brush = new SolidBrush(m_color);
                // The height of a single line is measured once with one character and used as the
                // step per enabled line. For example, with three lines at a line height of 38 px,
                // the box is 114 px tall.
                Size size = System.Windows.Forms.TextRenderer.MeasureText("T", m_font);
                textheight = size.Height;

                // The size is recomputed only when data is passed. Otherwise the frame keeps the
                // size from the previous call, or from the constructor.
                if (param != null)
                {
                    //reset overlay size
                    m_width = 0;
                    m_height = 0;
                    
                    //get sequenceparameter data
                    OverlaySequenceParameterData data = (OverlaySequenceParameterData)param;
                    
                    // Lines always appear in a fixed order: image count, fps, exposure, timestamp,
                    // resolution. Width becomes the widest line measured, and height becomes the
                    // number of enabled lines times textheight.
                    if (m_nofImages == true)
                    {
                        // For example, image 5 of 200 is shown as "Image: 5/200".
                        text = "Image: " + Convert.ToString(data.m_imageNo);
                        text = text + "/";
                        text = text + Convert.ToString(data.m_images);
                        text = text + " ";
                        // Each line except the last ends in "\n". The trailing space gives a
                        // little padding to the measured width.
                        text = text + "\n";
                        m_text = m_text + text;
                        textSize = System.Windows.Forms.TextRenderer.MeasureText(text, m_font);
                        m_width = textSize.Width;
                        // The first block assigns width and height directly instead of taking the
                        // maximum, which is valid because both were reset to 0 above.
                        m_height = textheight;
                    }

                    if (m_speed == true)
                    {
                        text = "Fps: " + Convert.ToString(data.m_speed);
                        text = text + " ";
                        text = text + "\n";
                        m_text = m_text + text;
                        textSize = System.Windows.Forms.TextRenderer.MeasureText(text, m_font);
                        if (textSize.Width > m_width)
                            m_width = textSize.Width;
                        m_height = m_height + textheight;
                    }

                    if (m_exposuretime == true)
                    {
                        text = "Exp. T.: " + Convert.ToString(data.m_exposure);
                        // Exposure is always labelled in microseconds; this code does not convert
                        // the value.
                        text = text + "µs";
                        text = text + " ";
                        text = text + "\n";
                        m_text = m_text + text;
                        textSize = System.Windows.Forms.TextRenderer.MeasureText(text, m_font);
                        if (textSize.Width > m_width)
                            m_width = textSize.Width;
                        m_height = m_height + textheight;
                    }

                    if (m_timeStamp == true)
                    {
                        // The timestamp string is used as given. A null value produces just "T.:
                        // ".
                        text =  "T.: " + data.m_time;
                        text = text + " ";
                        text = text + "\n";
                        m_text = m_text + text;
                        textSize = System.Windows.Forms.TextRenderer.MeasureText(text, m_font);
                        if (textSize.Width > m_width)
                            m_width = textSize.Width;
                        m_height = m_height + textheight;
                    }

                    // The resolution line has no trailing newline, since the text ends with it. If
                    // other lines are enabled but this one is off, the text ends with a newline.
                    if (m_resolution == true)
                    {
                        text = "H: " + Convert.ToString(data.m_resX); 
                        text = text + ", ";
                        text = text +  "V: " + Convert.ToString(data.m_resY);
                        text = text + " ";
                        m_text = m_text + text;
                        textSize = System.Windows.Forms.TextRenderer.MeasureText(text, m_font);                        
                        if (textSize.Width > m_width)
                            m_width = textSize.Width;
                        m_height = m_height + textheight;
                    }
                }

                try
                {
                    // The text is clipped to the computed rectangle. With no field enabled, the
                    // rectangle has zero size.
                    graphics.DrawString(m_text, m_font, brush, new RectangleF(posDraw.X, posDraw.Y, (float)m_width, (float)m_height));
                }
                catch (ArgumentException)
                {
                    // ignore GDI error if overlay lies outside graphics object area
                }

                // The selection frame is drawn after the text so it appears on top.
                if (m_isSelected == true)
                {
                    DrawSelectionFrame(graphics);
                }
            }
        }

        /// <summary>
        /// Only managed cleanup is done, and there is no finalizer, so calling with false does
        /// nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeFont();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
