// Stand-in for the frame grabber vendor SDK (Active Silicon PHX library): its status, parameter
// and port enums and the PHX_* functions the program declares. With the simulated devices'
// setting (SimulatedDevices.Enabled) there is one CoaXPress board, handle 1, that keeps the
// discovery mode and bit rate it is given and reports its links from them; without it no board is
// present: opening fails and every call on a handle reports an error. Started with PHX_StreamRead,
// the board streams the simulated Sprinter camera's live frames at the camera's frame rate: it
// fills its buffer with the next frame, then calls the program's interrupt callback
// (Module1.OnInterruptCallback) with the context given at the start, and fills no further buffer
// until the interrupt is re-armed.
using System;
using System.Collections.Generic;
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
    /// <summary>Read only: the width of the camera's frames in pixels.</summary>
    CAM_ACTIVE_XLENGTH = 7,
    /// <summary>Read only: the height of the camera's frames in pixels.</summary>
    CAM_ACTIVE_YLENGTH = 8,
    /// <summary>Read only: the camera's bits per pixel (8, or 10 in two bytes).</summary>
    CAM_SRC_DEPTH = 9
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

    private static bool IsSimulatedBoard(uint handle) => handle == SimulatedBoard && SimulatedDevices.Enabled;

    /// <summary>Creates a board handle; fails without a board.</summary>
    internal static unsafe eStat PHX_Create(uint* p0)
    {
        if (p0 == null)
            return eStat.PHX_ERROR_NULL_POINTER;
        *p0 = SimulatedDevices.Enabled ? SimulatedBoard : 0u;
        return SimulatedDevices.Enabled ? eStat.PHX_OK : eStat.PHX_ERROR_NO_BOARD;
    }

    internal static eStat PHX_Open(uint p0) => IsSimulatedBoard(p0) ? eStat.PHX_OK : eStat.PHX_ERROR_NO_BOARD;

    internal static unsafe eStat PHX_Destroy(uint* p0)
    {
        if (p0 == null)
            return eStat.PHX_ERROR_NULL_POINTER;
        *p0 = 0u;
        return eStat.PHX_OK;
    }

    /// <summary>Sets DISCOVERY_MODE or BITRATE_SETTING from the etParamValue at p2.</summary>
    internal static unsafe eStat PHX_ParameterSet(uint p0, etParam p1, void* p2)
    {
        if (!IsSimulatedBoard(p0))
            return eStat.PHX_ERROR_BAD_HANDLE;
        if (p2 == null)
            return eStat.PHX_ERROR_NULL_POINTER;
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
        lock (s_board)
        {
            if (!s_board.TryGetValue(etParam.DISCOVERY_MODE, out discovery))
                discovery = (int)etParamValue.DISCOVERY_MODE_AUTO;
            if (!s_board.TryGetValue(etParam.BITRATE_SETTING, out bitrate))
                bitrate = (int)etParamValue.BITRATE_SETTING_AUTO;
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
            case etParam.CAM_ACTIVE_XLENGTH: *(int*)p2 = BoardCamera().Width; break;
            case etParam.CAM_ACTIVE_YLENGTH: *(int*)p2 = BoardCamera().Height; break;
            case etParam.CAM_SRC_DEPTH: *(int*)p2 = BoardCamera().BitDepth; break;
            default: return eStat.PHX_ERROR_BAD_PARAM;
        }
        return eStat.PHX_OK;
    }

    internal static unsafe eStat PHX_ParameterGetInfo(uint p0, etParam p1, void* p2) => eStat.PHX_ERROR_BAD_HANDLE;
    /// <summary>The camera on the board's links: the simulated Sprinter camera.</summary>
    private static SimulatedDevices.Camera BoardCamera() => SimulatedDevices.Cameras(CameraSeries.CS_19XX)[0];

    /// <summary>The board's acquisition: its timer, buffer, the callback's context and the interrupt state.</summary>
    private sealed unsafe class BoardStream
    {
        internal Timer Timer;
        internal void* Context;
        internal byte* Buffer;
        internal int Size;
        internal bool Filled;
        internal bool Armed = true;
        internal bool Pending;
    }

    private static BoardStream s_stream;

    /// <summary>
    /// PHX_START starts streaming, with the third argument as the callback's context; PHX_STOP and
    /// PHX_ABORT stop it; PHX_BUFFER_GET gives the last filled buffer (PHX_WARNING_TIMEOUT before
    /// the first), PHX_BUFFER_RELEASE hands it back.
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
                    return eStat.PHX_OK;
                stream = stream ?? new BoardStream();
                stream.Context = p2;
                stream.Armed = true;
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
                    if (stream == null || !stream.Filled)
                        return eStat.PHX_WARNING_TIMEOUT;
                    ((stImageBuff*)p2)->pvAddress = stream.Buffer;
                    ((stImageBuff*)p2)->pvContext = stream.Context;
                }
                return eStat.PHX_OK;
            case etAcq.PHX_BUFFER_RELEASE:
                return eStat.PHX_OK;
        }
        return eStat.PHX_ERROR_BAD_PARAM;
    }

    /// <summary>One frame period: the next frame into the buffer, then the interrupt, while armed.</summary>
    private static unsafe void BoardTick(object state)
    {
        BoardStream stream = (BoardStream)state;
        lock (s_board)
        {
            if (!stream.Armed || stream.Timer == null)
                return;
            int frame;
            SimulatedDevices.Sequence live = SimulatedDevices.NextLiveFrame(BoardCamera(), out frame);
            int size = live.Width * live.Height * (live.BitDepth > 8 ? 2 : 1);
            if (size > stream.Size)
            {
                delete(stream.Buffer);
                stream.Buffer = (byte*)@new((uint)size);
                stream.Size = size;
            }
            SimulatedDevices.Frame(live, frame, stream.Buffer);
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
