// Stand-in for the frame grabber vendor SDK (Active Silicon PHX library): its status, parameter
// and port enums and the PHX_* functions the program declares. With the simulated devices'
// setting (SimulatedDevices.Enabled) there is one CoaXPress board, handle 1, that keeps the
// discovery mode and bit rate it is given and reports its links from them; without it no board is
// present: opening fails and every call on a handle reports an error. A configuration file given
// before opening (PHX_CONFIG_FILE) sets the bits per pixel of the frames (PHX_CAM_SRC_DEPTH); without
// one they are the camera's. Started with PHX_StreamRead, the board streams the simulated Sprinter
// camera's live frames at the camera's frame rate: it fills its buffer with the next frame, then
// calls the program's interrupt callback (Module1.OnInterruptCallback) with the context given at
// the start, and fills no further buffer until the interrupt is re-armed and the buffer taken
// (PHX_BUFFER_GET) is handed back (PHX_BUFFER_RELEASE).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Velsalor.Device.Camera;

/// <summary>PHX status: 0 ok, 3 bad parameter, 23 null pointer; the rest as the SDK names them.</summary>
internal enum eStat
{
    PHX_OK = 0,
    PHX_ERROR_BAD_HANDLE = 1,
    PHX_ERROR_BAD_PARAM = 2,
    PHX_ERROR_BAD_PARAM_VALUE = 3,
    PHX_ERROR_HW_PROBLEM = 6,
    /// <summary>The configuration file cannot be read.</summary>
    PHX_ERROR_FILE_OPEN_FAILED = 7,
    PHX_ERROR_NO_BOARD = 16,
    PHX_ERROR_NULL_POINTER = 23,
    /// <summary>No buffer is ready yet.</summary>
    PHX_WARNING_TIMEOUT = 0x8001
}

internal enum etParam
{
    DISCOVERY_MODE = 1,
    BITRATE_SETTING = 2,
    /// <summary>Read only: the number of links found.</summary>
    CXP_LINKS_DISCOVERED = 3,
    /// <summary>Read only: 1 while power over CoaXPress is on.</summary>
    CXP_POCXP = 4,
    /// <summary>Read only: 1 when a camera is found on the links.</summary>
    CXP_CAMERA_DISCOVERED = 5,
    /// <summary>Read only: the bit rate in use (a BITRATE_SETTING value).</summary>
    CXP_BITRATE = 6,
    /// <summary>Read only: the width of the camera's frames in pixels; of the buffer taken while it is held.</summary>
    CAM_ACTIVE_XLENGTH = 7,
    /// <summary>Read only: the height of the camera's frames in pixels; of the buffer taken while it is held.</summary>
    CAM_ACTIVE_YLENGTH = 8,
    /// <summary>Read only: the bits per pixel of the frames (8, or 10 in two bytes); of the buffer taken while it is held.</summary>
    CAM_SRC_DEPTH = 9,
    /// <summary>Set before PHX_Open: the configuration file's path, a char* at the address given.</summary>
    PHX_CONFIG_FILE = 10
}

internal enum etParamValue
{
    DISCOVERY_MODE_AUTO = 0x100,
    DISCOVERY_MODE_1_LINK = 0x101,
    DISCOVERY_MODE_2_LINKS = 0x102,
    DISCOVERY_MODE_4_LINKS = 0x104,
    BITRATE_SETTING_AUTO = 0x200,
    BITRATE_SETTING_1_25G = 0x201,
    BITRATE_SETTING_2_5G = 0x202,
    BITRATE_SETTING_3_125G = 0x203,
    BITRATE_SETTING_5G = 0x205,
    BITRATE_SETTING_6_25G = 0x206,
    /// <summary>Interrupt mask bits the callback receives.</summary>
    PHX_INTRPT_FRAME_START = 0x1,
    PHX_INTRPT_FRAME_END = 0x2,
    PHX_INTRPT_BUFFER_READY = 0x4,
    PHX_INTRPT_FIFO_OVERFLOW = 0x8
}

internal enum etAcq
{
    PHX_START = 0,
    PHX_STOP = 1,
    PHX_ABORT = 2,
    /// <summary>Writes the last filled buffer into the stImageBuff at the third argument.</summary>
    PHX_BUFFER_GET = 3,
    PHX_BUFFER_RELEASE = 4
}

/// <summary>A buffer the board filled: its address and the context of the acquisition.</summary>
internal unsafe struct stImageBuff
{
    internal void* pvAddress;
    internal void* pvContext;
}

internal enum etControlPort
{
    PHX_COMMS_PORT = 0,
    PHX_REGISTER_DEVICE = 1
}

internal partial class Module1
{
    private const uint SimulatedBoard = 1u;
    private static readonly Dictionary<etParam, int> s_board = new Dictionary<etParam, int>();
    /// <summary>The configuration file the next PHX_Open reads, and the bits per pixel it set (0: the camera's).</summary>
    private static string s_configFile;
    private static int s_configDepth;

    private static bool IsSimulatedBoard(uint handle) => handle == SimulatedBoard && SimulatedDevices.Enabled;

    /// <summary>Creates a board handle; fails without a board.</summary>
    internal static unsafe eStat PHX_Create(uint* p0)
    {
        if (p0 == null)
            return eStat.PHX_ERROR_NULL_POINTER;
        *p0 = SimulatedDevices.Enabled ? SimulatedBoard : 0u;
        return SimulatedDevices.Enabled ? eStat.PHX_OK : eStat.PHX_ERROR_NO_BOARD;
    }

    /// <summary>Opens the board with the configuration file given, if any: its "PHX_CAM_SRC_DEPTH = 8" or 10 line sets the frames' bits per pixel.</summary>
    internal static eStat PHX_Open(uint p0)
    {
        if (!IsSimulatedBoard(p0))
            return eStat.PHX_ERROR_NO_BOARD;
        string file = s_configFile;
        s_configFile = null;
        int depth = 0;
        if (file != null)
        {
            if (!File.Exists(file))
                return eStat.PHX_ERROR_FILE_OPEN_FAILED;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] pair = line.Split('=');
                if (pair.Length == 2 && pair[0].Trim() == "PHX_CAM_SRC_DEPTH" && !int.TryParse(pair[1].Trim(), out depth))
                    return eStat.PHX_ERROR_BAD_PARAM_VALUE;
            }
        }
        s_configDepth = depth == 8 || depth == 10 ? depth : 0;
        return eStat.PHX_OK;
    }

    internal static unsafe eStat PHX_Destroy(uint* p0)
    {
        if (p0 == null)
            return eStat.PHX_ERROR_NULL_POINTER;
        *p0 = 0u;
        return eStat.PHX_OK;
    }

    /// <summary>Sets DISCOVERY_MODE or BITRATE_SETTING from the etParamValue at p2, or PHX_CONFIG_FILE from the char* at p2.</summary>
    internal static unsafe eStat PHX_ParameterSet(uint p0, etParam p1, void* p2)
    {
        if (!IsSimulatedBoard(p0))
            return eStat.PHX_ERROR_BAD_HANDLE;
        if (p2 == null)
            return eStat.PHX_ERROR_NULL_POINTER;
        if (p1 == etParam.PHX_CONFIG_FILE)
        {
            s_configFile = *(sbyte**)p2 == null ? null : new string(*(sbyte**)p2);
            return eStat.PHX_OK;
        }
        if (p1 != etParam.DISCOVERY_MODE && p1 != etParam.BITRATE_SETTING)
            return eStat.PHX_ERROR_BAD_PARAM;
        lock (s_board)
            s_board[p1] = *(int*)p2;
        return eStat.PHX_OK;
    }

    /// <summary>Reads a parameter as an int at p2.</summary>
    internal static unsafe eStat PHX_ParameterGet(uint p0, etParam p1, void* p2)
    {
        if (!IsSimulatedBoard(p0))
            return eStat.PHX_ERROR_BAD_HANDLE;
        if (p2 == null)
            return eStat.PHX_ERROR_NULL_POINTER;
        int discovery, bitrate;
        BoardStream held;
        lock (s_board)
        {
            if (!s_board.TryGetValue(etParam.DISCOVERY_MODE, out discovery))
                discovery = (int)etParamValue.DISCOVERY_MODE_AUTO;
            if (!s_board.TryGetValue(etParam.BITRATE_SETTING, out bitrate))
                bitrate = (int)etParamValue.BITRATE_SETTING_AUTO;
            held = s_stream != null && s_stream.Held ? s_stream : null;
        }
        switch (p1)
        {
            case etParam.DISCOVERY_MODE: *(int*)p2 = discovery; break;
            case etParam.BITRATE_SETTING: *(int*)p2 = bitrate; break;
            // Automatic discovery finds all four links, a fixed mode the links it names.
            case etParam.CXP_LINKS_DISCOVERED: *(int*)p2 = discovery == (int)etParamValue.DISCOVERY_MODE_AUTO ? 4 : discovery & 0xFF; break;
            case etParam.CXP_POCXP: *(int*)p2 = 1; break;
            case etParam.CXP_CAMERA_DISCOVERED: *(int*)p2 = 1; break;
            // An automatic bit rate settles on the highest.
            case etParam.CXP_BITRATE: *(int*)p2 = bitrate == (int)etParamValue.BITRATE_SETTING_AUTO ? (int)etParamValue.BITRATE_SETTING_6_25G : bitrate; break;
            case etParam.CAM_ACTIVE_XLENGTH: *(int*)p2 = held != null ? held.Width : BoardCamera().Width; break;
            case etParam.CAM_ACTIVE_YLENGTH: *(int*)p2 = held != null ? held.Height : BoardCamera().Height; break;
            case etParam.CAM_SRC_DEPTH: *(int*)p2 = held != null ? held.Depth : s_configDepth != 0 ? s_configDepth : BoardCamera().BitDepth; break;
            default: return eStat.PHX_ERROR_BAD_PARAM;
        }
        return eStat.PHX_OK;
    }

    internal static unsafe eStat PHX_ParameterGetInfo(uint p0, etParam p1, void* p2) => eStat.PHX_ERROR_BAD_HANDLE;
    /// <summary>The camera on the board's links: the simulated Sprinter camera.</summary>
    private static SimulatedDevices.Camera BoardCamera() => SimulatedDevices.Cameras(CameraSeries.CS_19XX)[0];

    /// <summary>
    /// The board's acquisition: its timer, buffer, the callback's context, the bits per pixel of
    /// the configuration file it was opened with (0: the camera's), the size of the frame in the
    /// buffer and the interrupt state.
    /// </summary>
    private sealed unsafe class BoardStream
    {
        internal Timer Timer;
        internal void* Context;
        internal int ConfigDepth;
        internal byte* Buffer;
        internal int Size;
        internal int Width, Height, Depth;
        internal bool Filled;
        /// <summary>Taken by PHX_BUFFER_GET and not yet handed back.</summary>
        internal bool Held;
        internal bool Armed = true;
        internal bool Pending;
    }

    private static BoardStream s_stream;

    /// <summary>
    /// PHX_START starts streaming, with the third argument as the callback's context, for one
    /// context at a time (PHX_ERROR_HW_PROBLEM while another streams); PHX_STOP and PHX_ABORT stop
    /// it; PHX_BUFFER_GET takes the filled buffer (PHX_WARNING_TIMEOUT while none is filled or it
    /// is taken), PHX_BUFFER_RELEASE hands it back to be filled again.
    /// </summary>
    internal static unsafe eStat PHX_StreamRead(uint p0, etAcq p1, void* p2)
    {
        if (!IsSimulatedBoard(p0))
            return eStat.PHX_ERROR_BAD_HANDLE;
        BoardStream stream = s_stream;
        switch (p1)
        {
            case etAcq.PHX_START:
                if (stream != null && stream.Timer != null)
                    return stream.Context == p2 ? eStat.PHX_OK : eStat.PHX_ERROR_HW_PROBLEM;
                stream = stream ?? new BoardStream();
                lock (s_board)
                {
                    stream.Context = p2;
                    stream.ConfigDepth = s_configDepth;
                    stream.Armed = true;
                    stream.Filled = stream.Held = false;
                }
                s_stream = stream;
                int period = Math.Max(1, 1000 / Math.Max(1, BoardCamera().FrameRate));
                stream.Timer = new Timer(BoardTick, stream, period, period);
                return eStat.PHX_OK;
            case etAcq.PHX_STOP:
            case etAcq.PHX_ABORT:
                if (stream != null && stream.Timer != null)
                {
                    using (ManualResetEvent done = new ManualResetEvent(false))
                    {
                        stream.Timer.Dispose(done);
                        done.WaitOne();
                    }
                    stream.Timer = null;
                }
                return eStat.PHX_OK;
            case etAcq.PHX_BUFFER_GET:
                if (p2 == null)
                    return eStat.PHX_ERROR_NULL_POINTER;
                lock (s_board)
                {
                    if (stream == null || !stream.Filled || stream.Held)
                        return eStat.PHX_WARNING_TIMEOUT;
                    ((stImageBuff*)p2)->pvAddress = stream.Buffer;
                    ((stImageBuff*)p2)->pvContext = stream.Context;
                    stream.Held = true;
                }
                return eStat.PHX_OK;
            case etAcq.PHX_BUFFER_RELEASE:
                if (stream != null)
                    lock (s_board)
                        stream.Filled = stream.Held = false;
                return eStat.PHX_OK;
        }
        return eStat.PHX_ERROR_BAD_PARAM;
    }

    /// <summary>One frame period: the next frame into the buffer, then the interrupt, while armed and the buffer is not held.</summary>
    private static unsafe void BoardTick(object state)
    {
        BoardStream stream = (BoardStream)state;
        lock (s_board)
        {
            if (!stream.Armed || stream.Timer == null || stream.Held)
                return;
            int frame;
            SimulatedDevices.Sequence live = SimulatedDevices.NextLiveFrame(BoardCamera(), out frame);
            int depth = stream.ConfigDepth != 0 ? stream.ConfigDepth : live.BitDepth;
            int size = live.Width * live.Height * (depth > 8 ? 2 : 1);
            if (size > stream.Size)
            {
                delete(stream.Buffer);
                stream.Buffer = (byte*)@new((uint)size);
                stream.Size = size;
            }
            SimulatedDevices.Frame(live, frame, stream.Buffer, depth);
            stream.Width = live.Width;
            stream.Height = live.Height;
            stream.Depth = depth;
            stream.Filled = true;
            stream.Armed = false;
            stream.Pending = true;
        }
        OnInterruptCallback((uint)etParamValue.PHX_INTRPT_BUFFER_READY, stream.Context);
    }

    /// <summary>Clears the board's pending interrupt.</summary>
    internal static void AcknowledgeInterrupt(int handle)
    {
        if (IsSimulatedBoard((uint)handle) && s_stream != null)
            lock (s_board)
                s_stream.Pending = false;
    }

    /// <summary>Lets the board fill its buffer and interrupt again.</summary>
    internal static void RearmInterrupt(int handle)
    {
        if (IsSimulatedBoard((uint)handle) && s_stream != null)
            lock (s_board)
                s_stream.Armed = true;
    }

    /// <summary>
    /// The callback's dispatch: the context is the grabber that started the acquisition, and the
    /// mask's interrupt goes to its OnInterruptEvent.
    /// </summary>
    internal static unsafe void InvokeCallback(uint mask, void* context)
    {
        Velsalor.Device.fIntrptType type =
            (mask & (uint)etParamValue.PHX_INTRPT_BUFFER_READY) != 0 ? Velsalor.Device.fIntrptType.BufferReady :
            (mask & (uint)etParamValue.PHX_INTRPT_FRAME_END) != 0 ? Velsalor.Device.fIntrptType.FrameEnd :
            (mask & (uint)etParamValue.PHX_INTRPT_FRAME_START) != 0 ? Velsalor.Device.fIntrptType.FrameStart :
            Velsalor.Device.fIntrptType.Error;
        OnInterruptEvent((Velsalor.Device.FrameGrabberAS*)context, type);
    }
    internal static unsafe eStat PHX_ControlOpen(uint p0, etControlPort p1, void* p2, byte* p3, uint* p4, uint p5) => eStat.PHX_ERROR_BAD_HANDLE;
    internal static unsafe eStat PHX_ControlClose(uint p0, etControlPort p1, void* p2, byte* p3, uint* p4, uint p5) => eStat.PHX_ERROR_BAD_HANDLE;
    internal static unsafe eStat PHX_ControlRead(uint p0, etControlPort p1, void* p2, byte* p3, uint* p4, uint p5) => eStat.PHX_ERROR_BAD_HANDLE;
    internal static unsafe eStat PHX_ControlWrite(uint p0, etControlPort p1, void* p2, byte* p3, uint* p4, uint p5) => eStat.PHX_ERROR_BAD_HANDLE;
    internal static unsafe eStat ReadControlRegister(uint p0, uint p1, uint* p2) => eStat.PHX_ERROR_BAD_HANDLE;

    /// <summary>The SDK's own bus format choice; the program's PhxCommonGetBusFormat does the same work.</summary>
    internal static unsafe eStat PhxCommonGetBusFormatNative(etParamValue p0, uint p1, etParamValue p2, etParamValue* p3)
    {
        return PhxCommonGetBusFormat(p0, p1, p2, p3);
    }
}
