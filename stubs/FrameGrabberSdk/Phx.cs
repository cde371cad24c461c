// Stand-in for the frame grabber vendor SDK (Active Silicon PHX library): its status, parameter
// and port enums and the PHX_* functions the program declares. With the simulated devices'
// setting (SimulatedDevices.Enabled) there is one CoaXPress board, handle 1, that keeps the
// discovery mode and bit rate it is given and reports its links from them; without it no board is
// present: opening fails and every call on a handle reports an error.
using System;
using System.Collections.Generic;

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
    BITRATE_SETTING = 2,
    /// <summary>Read only: the number of links found.</summary>
    CXP_LINKS_DISCOVERED = 3,
    /// <summary>Read only: 1 while power over CoaXPress is on.</summary>
    CXP_POCXP = 4,
    /// <summary>Read only: 1 when a camera is found on the links.</summary>
    CXP_CAMERA_DISCOVERED = 5,
    /// <summary>Read only: the bit rate in use (a BITRATE_SETTING value).</summary>
    CXP_BITRATE = 6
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
            default: return eStat.PHX_ERROR_BAD_PARAM;
        }
        return eStat.PHX_OK;
    }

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
