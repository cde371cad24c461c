using System;
using Velsalor.IO;
using System.Drawing;
using Velsalor.Device.Camera;
using Velsalor.Logging;
using Velsalor.Resource;

namespace Velsalor.Project.Overlay
{
    #region Velsalor.Overlay.Enums
    /// <summary>
    /// Kind of overlay
    /// </summary>
    public enum Type
    {
        /// <summary>
        /// TEXT is 0 and so the default. NONE is 4, not 0.
        /// </summary>
        TEXT = 0,               // Textobject
        LOGO = 1,               // Logo - Bitmap
        SEQ_PARAMETER = 2,      // Sequence Parameters
        LINE = 3,               // Line for merged images
        NONE = 4
    }

    /// <summary>
    /// Defines the overlay position
    /// </summary>
    public enum SelectionPoint
    {
        /// <summary>
        /// Each position is a single bit, but without the Flags attribute a combined value prints
        /// as a plain number.
        /// </summary>
        NO = 0,
        TOP_LEFT = 0x01,         // Selection pointer left
        TOP_CENTER = 0x02,       // Selection pointer center
        TOP_RIGHT = 0x04,        // Selection pointer right
        CENTER_LEFT = 0x08,      // Selection pointer center left
        CENTER = 0x10,           // Selection pointer center
        CENTER_RIGHT = 0x20,     // Selection pointer center right
        BOTTOM_LEFT = 0x40,      // Selection pointer bootom left
        BOTTOM_CENTER = 0x80,    // Selection pointer bottom center
        BOTTOM_RIGHT = 0x100,    // Selection pointer bottom right
        VARIABLE = 0x200         // Variable position not defined
    }
    #endregion
}
