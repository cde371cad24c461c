// Stand-in for the device I/O of the program's own native code, whose bodies talked to the
// hardware and are lost: the camera searches of both series, the cameras' IP address, MAC address,
// registers and readiness, the frame grabber's parameter, register and interrupt calls. They work
// on the simulated devices of SimulatedDevices.cs and the simulated board of Phx.cs.
using System;
using System.Collections.Generic;
using Velsalor.Device.Camera;

internal partial class Module1
{
    private static List<ConnectionData> SearchSimulated(CameraSeries series)
    {
        List<ConnectionData> found = new List<ConnectionData>();
        uint id = 0;
        foreach (SimulatedDevices.Camera camera in SimulatedDevices.Cameras(series))
            found.Add(SimulatedDevices.ConnectionDataOf(camera, id++));
        return found;
    }

    /// <summary>Sprinter/Runner search: the number of cameras found.</summary>
    internal static uint bxh() => (uint)SimulatedDevices.Cameras(CameraSeries.CS_19XX).Count;

    /// <summary>Sprinter/Runner search: the connection data of the cameras found.</summary>
    internal static List<ConnectionData> bxj() => SearchSimulated(CameraSeries.CS_19XX);

    /// <summary>CR series search: the number of cameras found.</summary>
    internal static uint cgo() => (uint)SimulatedDevices.Cameras(CameraSeries.CS_18XX).Count;

    /// <summary>CR series search: the connection data of the cameras found.</summary>
    internal static List<ConnectionData> cgq() => SearchSimulated(CameraSeries.CS_18XX);

    /// <summary>Sets a CR camera's IP address; -1 for no such camera or an invalid address.</summary>
    internal static int cgp(ConnectionData connection, string ip)
    {
        return SimulatedDevices.SetIp(SimulatedDevices.Find(connection), ip) ? 0 : -1;
    }

    /// <summary>Sets the camera's IP address; -1 without a camera or for an invalid address.</summary>
    internal static unsafe int cbm(Camera1900* camera, string ip)
    {
        return SimulatedDevices.SetIp(SimulatedDevices.Bound(camera), ip) ? 0 : -1;
    }

    /// <summary>Reads the camera's IP address; -1 without a camera.</summary>
    internal static unsafe int cbn(Camera1900* camera, ref string ip)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null)
            return -1;
        ip = simulated.Ip;
        return 0;
    }

    /// <summary>Reads the camera's MAC address; -1 without a camera.</summary>
    internal static unsafe int cbo(Camera1900* camera, ref string mac)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null)
            return -1;
        mac = simulated.Mac;
        return 0;
    }

    /// <summary>True when the camera answers.</summary>
    internal static unsafe bool bxz(Camera1900* camera) => SimulatedDevices.Bound(camera) != null;

    /// <summary>Writes bytes to the camera's registers from address on; -1 without a camera.</summary>
    internal static unsafe int CameraRegisterWrite(Camera1900* camera, int address, byte[] bytes)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null)
            return -1;
        SimulatedDevices.WriteRegister(simulated, address, bytes);
        return 0;
    }

    /// <summary>Reads count bytes of the camera's registers from address on; null without a camera.</summary>
    internal static unsafe byte[] CameraRegisterRead(Camera1900* camera, int address, int count)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return simulated == null ? null : SimulatedDevices.ReadRegister(simulated, address, count);
    }

    /// <summary>
    /// Sends a text command to the camera and returns its answer; -1 when the camera does not
    /// answer.
    /// </summary>
    internal static unsafe int SendCameraCommand(CameraBase* camera, string command, ref string answer)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null)
            return -1;
        answer = SimulatedDevices.Command(simulated, command);
        return 0;
    }

    /// <summary>Sets a parameter of the board the core has open; -1 without a board.</summary>
    internal static unsafe int SetParameter(CPhxCore* core, etParam parameter, etParamValue value)
    {
        if (core == null || !HasCoreHandle(core))
            return -1;
        return PHX_ParameterSet(GetCoreHandle(core), parameter, &value) == (eStat)0 ? 0 : -1;
    }

    // frame grabber
    internal static unsafe void SetParameterValue(int handle, etParam parameter, etParamValue value) => PHX_ParameterSet((uint)handle, parameter, &value);
    internal static unsafe void SetParameterRaw(int handle, etParam parameter, void* value) => PHX_ParameterSet((uint)handle, parameter, value);
    internal static void WriteRegister(int handle, uint address, uint data) { }
    internal static void AcknowledgeInterrupt(int handle) { }
    internal static void RearmInterrupt(int handle) { }
    internal static unsafe void InvokeCallback(uint mask, void* context) { }
}
