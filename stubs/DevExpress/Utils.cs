// Stand-in for the DevExpress WinForms suite (DevExpress.Utils, Utils.Drawing, LookAndFeel):
// appearance settings, enums and the image collection, on plain WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours of a control; the owner applies them through Changed.</summary>
    public class AppearanceObject
    {
        private Color m_backColor;
        private Color m_foreColor;

        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; Options.UseBackColor = true; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public Color ForeColor
        {
            get { return m_foreColor; }
            set { m_foreColor = value; Options.UseForeColor = true; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    /// <summary>
    /// DevExpress keeps image strips in its own binary format, which this stand-in cannot read:
    /// a strip loaded from one stays blank.
    /// </summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
    }

    public class ImageCollectionImages
    {
        private readonly List<Image> m_images = new List<Image>();
        private readonly List<string> m_keys = new List<string>();

        /// <summary>Null for an index that holds no image (a blank strip).</summary>
        public Image this[int index]
        {
            get { return index >= 0 && index < m_images.Count ? m_images[index] : null; }
        }

        private void Add(Image image)
        {
            m_images.Add(image);
            m_keys.Add(null);
        }

        /// <summary>Names an entry; a blank strip gets an empty slot, so indices stay in place.</summary>
        public void SetKeyName(int index, string name)
        {
            while (m_images.Count <= index) Add(null);
            m_keys[index] = name;
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        /// <summary>Accepts null and DevExpress's binary strips; neither adds images.</summary>
        public ImageCollectionStreamer ImageStream { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ProgressAnimationMode { Default, Cycle, PingPong }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}
