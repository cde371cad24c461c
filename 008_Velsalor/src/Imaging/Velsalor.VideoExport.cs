/*
 * Holds the settings for a video export: output name and path, colour and overlay flags, codec
 * FOURCC, output frame rate and slow-motion factor. VideoExportFootage wraps a Footage so it can
 * be placed in a list, where ToString shows the footage's name. VideoExportDataSingle adds one
 * such wrapper to the base settings for a single-footage export. Disposing any of these releases
 * nothing, and the footage objects stay owned by the caller.
 */
#region Using Directives

using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

using Velsalor;
using Velsalor.Configuration;
using Velsalor.Project;
using Velsalor.Resource;

using System.Drawing;

#endregion

namespace Velsalor.Imaging {
public class VideoExportData : IDisposable {

    //
    // fields
    //

    private String          m_name;
    private String          m_path;
    private bool            m_color;
    private bool            m_overlays;

    /// <summary>
    /// A four-character codec code packed into one 32-bit value; the constructor leaves it at 0.
    /// </summary>
    private uint            m_codec_fourcc;
    private int             m_framerate_output;     // in Frames Per Second
    private int             m_slowmotion_factor;    // 1 = normal

    //
    // constructors
    //

    public VideoExportData () {

        // Name and path start as empty strings rather than null, so callers can read their length
        // without a null check.
        m_name  = "";
        m_path  = "";

        m_color     = false;
        m_overlays  = false;

        m_codec_fourcc      = 0;
        // The output rate defaults to 25 and the slow-motion factor to 1; no setter checks for
        // zero or negative values.
        m_framerate_output  = 25;
        m_slowmotion_factor = 1;
    }

    public void Name ( string value ) {

        m_name = value;

    } // Name

    public string Name () {

        return m_name;

    } // Name

    public void Path ( string value ) {

        m_path = value;

    } // Path

    public string Path ( ) {

        return m_path;

    } // Path

    public void Color ( bool value ) {

        m_color = value;

    } // Color

    public bool Color ( ) {

        return m_color;

    } // Color

    public void Overlays ( bool value ) {

        m_overlays = value;

    } // Overlays

    public bool Overlays ( ) {

        return m_overlays;

    } // Overlays

    public void CodecFOURCC ( uint value ) {

        m_codec_fourcc = value;

    } // CodecFOURCC

    public uint CodecFOURCC ( ) {

        return m_codec_fourcc;

    } // CodecFOURCC

    public void FramerateOutput ( int value ) {

        m_framerate_output = value;

    } // FramerateOutput

    public int FramerateOutput ( ) {

        return m_framerate_output;

    } // FramerateOutput

    public void SlowMotionFactor ( int value ) {

        m_slowmotion_factor = value;

    } // SlowMotionFactor

    public int SlowMotionFactor ( ) {

        return m_slowmotion_factor;

    } // SlowMotionFactor

#region IDisposable implementation

    protected virtual void Dispose (bool is_disposing) {

    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
#endregion IDisposable implementation

} // class VideoExportData


public class VideoExportFootage : IDisposable {

    protected Footage       m_footage;

    public VideoExportFootage () {

        m_footage = null;
    }

    private void DisposeManaged() {

    } // DisposeManaged

    public void Footage ( Footage footage ) {

        m_footage = footage;
    }

    public Footage Footage () {

        return m_footage;
    }

    /// <summary>
    /// m_footage starts null, so calling this before Footage(...) is set throws a
    /// NullReferenceException.
    /// </summary>
    public override string ToString() {

        return m_footage.Name ( );
    }

#region IDisposable implementation

    protected virtual void Dispose (bool is_disposing) {

        if (is_disposing) {

            DisposeManaged();
        }
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
#endregion IDisposable implementation

} // class VideoExportFootage

/// <summary>
/// The Footage overloads here take a VideoExportFootage wrapper, not a Footage.
/// </summary>
public class VideoExportDataSingle : VideoExportData {

    private VideoExportFootage       m_export_footage;

    public VideoExportDataSingle () {

        m_export_footage = null;
    }

    public void Footage ( VideoExportFootage value ) {

        m_export_footage = value;
    }

    public VideoExportFootage Footage () {

        return m_export_footage;
    }

    /// <summary>
    /// Both branches pass the flag through unchanged, so this override behaves exactly like the
    /// base Dispose(bool).
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose (bool is_disposing) {

        if (is_disposing) {

            base.Dispose ( true );
        } else {

            base.Dispose ( false );
        }
    }
} // class VideoExportDataSingle

} // namespace Velsalor.Imaging
