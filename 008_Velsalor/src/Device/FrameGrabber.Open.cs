// The CoaXPress frame grabber of a Sprinter/Runner camera's tab: the steps between the grabber's
// functions of 006 (CreateFG, SelectConfigFile, OnInterruptEvent, the ImageBuffer worker) that open
// the board with the configuration file chosen, stream the camera's live frames through the
// board's interrupt and release the grabber again.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Velsalor.Device;
using Velsalor.Device.Camera;

internal partial class Module1
{
    /// <summary>The folder of the grabber's configuration files, beside the program.</summary>
    internal const string ConfigFileFolder = "Active Silicon_Velsalor PCF";

    /// <summary>The configuration files as SelectConfigFile takes them: "folder\name", in name order.</summary>
    internal static string[] ListConfigFiles()
    {
        string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigFileFolder);
        string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
        for (int i = 0; i < files.Length; i++)
            files[i] = ConfigFileFolder + "\\" + Path.GetFileName(files[i]);
        Array.Sort(files, StringComparer.Ordinal);
        return files;
    }

    /// <summary>
    /// The grabber of a Sprinter/Runner camera, streaming: the board opened with the configuration
    /// file SelectConfigFile resolves from the camera's model (none: the board's defaults), then
    /// the ImageBuffer worker started and the board's interrupt path (PHX_StreamRead with the
    /// grabber as context, OnInterruptCallback, OnInterruptEvent) switched on. Null for another
    /// camera, without a board, or when the board does not open or stream.
    /// </summary>
    internal static unsafe FrameGrabberAS* OpenFrameGrabber(CameraBase* camera)
    {
        uint handle = 0u;
        if (camera == null || *(int*)camera != sizeof(Camera1900) || PHX_Create(&handle) != eStat.PHX_OK)
            return null;
        FrameGrabberAS* grabber = (FrameGrabberAS*)CreateFG();
        string configFile = GetRootedString((fn*)((byte*)camera + 128)) ?? "";
        string[] files = ListConfigFiles();
        SelectConfigFile(grabber, ref configFile, files);
        // The dialog left with nothing checked gives back the model; that, as no match, is the default.
        if (Array.IndexOf(files, configFile) < 0)
            configFile = "";
        SetFrameGrabberName(grabber, configFile);
        IntPtr path = Marshal.StringToHGlobalAnsi(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configFile.Replace('\\', Path.DirectorySeparatorChar)));
        try
        {
            if ((configFile != "" && PHX_ParameterSet(handle, etParam.PHX_CONFIG_FILE, &path) != eStat.PHX_OK) || PHX_Open(handle) != eStat.PHX_OK)
            {
                PHX_Destroy(&handle);
                DestroyFrameGrabber(grabber);
                return null;
            }
        }
        finally
        {
            Marshal.FreeHGlobal(path);
        }
        *(int*)((byte*)grabber + 152) = (int)handle;
        *((byte*)grabber + 21) = 1;
        // The worker's completion goes to the thread that started it: started on a pool thread, it
        // can be stopped on the window's thread, which does not pump messages while it waits.
        IntPtr context = (IntPtr)grabber;
        SetImageBufferHandle((ImageBufferSlot*)((byte*)grabber + 212), Task.Run(() => new Velsalor.Thread.ImageBuffer((void*)context)).Result);
        *((byte*)grabber + 209) = 1;
        *((byte*)grabber + 22) = 1;
        *(int*)((byte*)grabber + 4) = 1;
        if (PHX_StreamRead(handle, etAcq.PHX_START, grabber) != eStat.PHX_OK)
        {
            ReleaseFrameGrabber(grabber);
            return null;
        }
        *((byte*)grabber + 148) = 1;
        return grabber;
    }

    /// <summary>The configuration file the grabber's board was opened with; "" for the board's defaults.</summary>
    internal static unsafe string ConfigFileOf(FrameGrabberAS* grabber)
    {
        return GetFrameGrabberName(grabber).Replace(ConfigFileFolder + "\\", "");
    }

    /// <summary>
    /// The grabber's last live frame, 8 bits a pixel, into pixels when it is width x height; its
    /// number since the grabber streams, or 0 when there is no such frame.
    /// </summary>
    internal static unsafe long ReadFrameGrabberFrame(FrameGrabberAS* grabber, byte* pixels, int width, int height)
    {
        Velsalor.Thread.ImageBuffer buffer = GetImageBufferHandle((ImageBufferSlot*)((byte*)grabber + 212));
        return buffer != null ? buffer.ReadFrame(pixels, width, height) : 0;
    }

    /// <summary>Stops the board's stream (when it is the grabber's) and the ImageBuffer worker, closes the board and destroys the grabber.</summary>
    internal static unsafe void ReleaseFrameGrabber(FrameGrabberAS* grabber)
    {
        if (grabber == null)
            return;
        uint handle = (uint)*(int*)((byte*)grabber + 152);
        if (IsStreaming(grabber))
            PHX_StreamRead(handle, etAcq.PHX_STOP, null);
        *(int*)((byte*)grabber + 4) = 0;
        *((byte*)grabber + 22) = 0;
        *((byte*)grabber + 148) = 0;
        ReleaseImageBuffer(grabber);
        PHX_Destroy(&handle);
        *(int*)((byte*)grabber + 152) = 0;
        *((byte*)grabber + 21) = 0;
        DestroyFrameGrabber(grabber);
    }
}
