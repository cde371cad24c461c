// Stand-in for the device I/O of the program's own native code, whose bodies talked to the
// hardware and are lost: the camera searches of both series, the cameras' IP and readiness, the
// frame grabber's parameter, register and interrupt calls. No device is connected: searches find
// nothing and device calls report failure.
using System;
using System.Collections.Generic;
using Velsalor.Device.Camera;

internal partial class Module1
{
    /// <summary>Sprinter/Runner search: the number of cameras found.</summary>
    internal static uint bxh() => 0u;

    /// <summary>Sprinter/Runner search: the connection data of the cameras found.</summary>
    internal static List<ConnectionData> bxj() => new List<ConnectionData>();

    /// <summary>CR series search: the number of cameras found.</summary>
    internal static uint cgo() => 0u;

    /// <summary>CR series search: the connection data of the cameras found.</summary>
    internal static List<ConnectionData> cgq() => new List<ConnectionData>();

    /// <summary>Sets a CR camera's IP address; -1 when there is no such camera.</summary>
    internal static int cgp(ConnectionData connection, string ip) => -1;

    /// <summary>Sets the camera's IP address; -1 without a connection.</summary>
    internal static unsafe int cbm(Camera1900* camera, string ip) => -1;

    /// <summary>Reads the camera's IP address; -1 without a connection.</summary>
    internal static unsafe int cbn(Camera1900* camera, ref string ip) => -1;

    /// <summary>Reads the camera's MAC address; -1 without a connection.</summary>
    internal static unsafe int cbo(Camera1900* camera, ref string mac) => -1;

    /// <summary>True when the camera answers.</summary>
    internal static unsafe bool bxz(Camera1900* camera) => false;

    // frame grabber: no board, so no handle is ever valid
    internal static unsafe void SetParameterValue(int handle, etParam parameter, etParamValue value) => PHX_ParameterSet((uint)handle, parameter, null);
    internal static unsafe void SetParameterRaw(int handle, etParam parameter, void* value) => PHX_ParameterSet((uint)handle, parameter, value);
    internal static void WriteRegister(int handle, uint address, uint data) { }
    internal static void AcknowledgeInterrupt(int handle) { }
    internal static void RearmInterrupt(int handle) { }
    internal static unsafe void InvokeCallback(uint mask, void* context) { }
}
