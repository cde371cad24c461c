// Stand-in for the device I/O of the program's own native code, whose bodies talked to the
// hardware and are lost: the camera searches of both series, the cameras' IP address, MAC address,
// registers and readiness, the cameras' image size, bit depth, frame rate and recording (record,
// trigger, stop), their live frames and the frames of their memory, the frame grabber's parameter
// and register calls. They work on the simulated devices of SimulatedDevices.cs and the simulated
// board of Phx.cs (which also holds the grabber's streaming and interrupt calls).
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

    /// <summary>Sets the camera's image size; -1 without a camera or for a size outside its sensor.</summary>
    internal static unsafe int CameraSetResolution(CameraBase* camera, int x, int y)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return simulated != null && SimulatedDevices.SetResolution(simulated, x, y) ? 0 : -1;
    }

    /// <summary>Reads the camera's image size; -1 without a camera.</summary>
    internal static unsafe int CameraGetResolution(CameraBase* camera, int* x, int* y)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null || x == null || y == null)
            return -1;
        *x = simulated.Width;
        *y = simulated.Height;
        return 0;
    }

    /// <summary>Sets the sensor's bit depth (8 or 10 bits); -1 without a camera or for another format.</summary>
    internal static unsafe int CameraSetSensorFormat(CameraBase* camera, SensorFormat format)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        int bits = format == SensorFormat.SENSOR_8_BIT ? 8 : format == SensorFormat.SENSOR_10_BIT ? 10 : 0;
        return simulated != null && SimulatedDevices.SetBitDepth(simulated, bits) ? 0 : -1;
    }

    /// <summary>Sets the frame rate; -1 without a camera or for a rate below 1.</summary>
    internal static unsafe int CameraSetFrameRate(CameraBase* camera, int fps)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return simulated != null && SimulatedDevices.SetFrameRate(simulated, fps) ? 0 : -1;
    }

    /// <summary>
    /// Sets the frames a recording keeps and the frames before the trigger; -1 without a camera or
    /// for a trigger position outside the frames.
    /// </summary>
    internal static unsafe int CameraSetFramesToAcquire(CameraBase* camera, int frames, int triggerPosition)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return simulated != null && SimulatedDevices.SetRecording(simulated, frames, triggerPosition) ? 0 : -1;
    }

    /// <summary>Starts a recording that waits for the trigger; -1 without a camera or while one waits.</summary>
    internal static unsafe int CameraRecord(CameraBase* camera)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return simulated != null && SimulatedDevices.Record(simulated) ? 0 : -1;
    }

    /// <summary>Triggers the waiting recording into the camera memory; -1 unless one waits.</summary>
    internal static unsafe int CameraTrigger(CameraBase* camera)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return simulated != null && SimulatedDevices.Trigger(simulated) ? 0 : -1;
    }

    /// <summary>Stops the waiting recording without trigger, keeping its frames; -1 unless one waits.</summary>
    internal static unsafe int CameraStopRecord(CameraBase* camera)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return simulated != null && SimulatedDevices.Stop(simulated) ? 0 : -1;
    }

    /// <summary>The recording's state; -1 without a camera.</summary>
    internal static unsafe int CameraGetRecordingState(CameraBase* camera, Velsalor.RecordingState* state)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null || state == null)
            return -1;
        *state = simulated.Recording;
        return 0;
    }

    /// <summary>The number of frames in the camera memory; -1 without a camera.</summary>
    internal static unsafe int CameraMemoryFrameCount(CameraBase* camera)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null)
            return -1;
        SimulatedDevices.Sequence memory = SimulatedDevices.MemoryOf(simulated);
        return memory != null ? memory.Frames : 0;
    }

    /// <summary>
    /// Reads frame frameNumber of the camera memory, width x height pixels of the recording, one
    /// byte a pixel for IMAGE_8_BIT and two (lowest first) for IMAGE_10_BIT, with its time marker
    /// in microseconds from the first frame; -1 without a camera, recording or such frame.
    /// </summary>
    internal static unsafe int CameraReadMemoryFrame(CameraBase* camera, int frameNumber, byte* buffer, ulong* time_marker, ImageFormat format)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        SimulatedDevices.Sequence memory = simulated != null ? SimulatedDevices.MemoryOf(simulated) : null;
        if (memory == null || buffer == null || frameNumber < 0 || frameNumber >= memory.Frames)
            return -1;
        SimulatedDevices.Frame(memory, frameNumber, buffer, format == ImageFormat.IMAGE_8_BIT ? 8 : 10);
        if (time_marker != null)
            *time_marker = SimulatedDevices.TimeMarker(memory, frameNumber);
        return 0;
    }

    /// <summary>
    /// Reads the camera's next live frame in its current size, as CameraReadMemoryFrame writes
    /// one, with its time marker since the camera started; -1 without a camera.
    /// </summary>
    internal static unsafe int CameraReadLiveFrame(CameraBase* camera, byte* buffer, ulong* time_marker, ImageFormat format)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null || buffer == null)
            return -1;
        int frame;
        SimulatedDevices.Sequence live = SimulatedDevices.NextLiveFrame(simulated, out frame);
        SimulatedDevices.Frame(live, frame, buffer, format == ImageFormat.IMAGE_8_BIT ? 8 : 10);
        if (time_marker != null)
            *time_marker = SimulatedDevices.TimeMarker(live, frame);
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

    /// <summary>
    /// Writes a register of the camera on the board's links (the simulated Sprinter camera), four
    /// bytes lowest first; nothing without the board.
    /// </summary>
    internal static void WriteRegister(int handle, uint address, uint data)
    {
        if (IsSimulatedBoard((uint)handle))
            SimulatedDevices.WriteRegister(SimulatedDevices.Cameras(CameraSeries.CS_19XX)[0], (int)address, BitConverter.GetBytes(data));
    }
}
