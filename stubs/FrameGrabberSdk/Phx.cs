// Stand-in for the frame grabber vendor SDK (Active Silicon PHX library): its status, parameter
// and port enums and the PHX_* functions the program declares. No board is present: opening a
// board fails and every call on a handle reports an error.
using System;

/// <summary>PHX status: 0 ok, 3 bad parameter, 23 null pointer; the rest as the SDK names them.</summary>
internal enum eStat
{
    PHX_OK = 0,
    PHX_ERROR_BAD_HANDLE = 1,
    PHX_ERROR_BAD_PARAM = 2,
    PHX_ERROR_BAD_PARAM_VALUE = 3,
    PHX_ERROR_HW_PROBLEM = 6,
    PHX_ERROR_NO_BOARD = 16,
    PHX_ERROR_NULL_POINTER = 23
}

internal enum etParam
{
    DISCOVERY_MODE = 1,
    BITRATE_SETTING = 2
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
    BITRATE_SETTING_6_25G = 0x206
}

internal enum etAcq
{
    PHX_START = 0,
    PHX_STOP = 1,
    PHX_ABORT = 2
}

internal enum etControlPort
{
    PHX_COMMS_PORT = 0,
    PHX_REGISTER_DEVICE = 1
}

internal partial class Module1
{
    // With no board, PHX_Open fails and so do all calls that need an open board.
    internal static eStat PHX_Open(uint p0) => eStat.PHX_ERROR_NO_BOARD;

    internal static unsafe eStat PHX_Destroy(uint* p0)
    {
        if (p0 == null)
            return eStat.PHX_ERROR_NULL_POINTER;
        *p0 = 0u;
        return eStat.PHX_OK;
    }

    internal static unsafe eStat PHX_ParameterSet(uint p0, etParam p1, void* p2) => eStat.PHX_ERROR_BAD_HANDLE;
    internal static unsafe eStat PHX_ParameterGet(uint p0, etParam p1, void* p2) => eStat.PHX_ERROR_BAD_HANDLE;
    internal static unsafe eStat PHX_ParameterGetInfo(uint p0, etParam p1, void* p2) => eStat.PHX_ERROR_BAD_HANDLE;
    internal static unsafe eStat PHX_StreamRead(uint p0, etAcq p1, void* p2) => eStat.PHX_ERROR_BAD_HANDLE;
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
