// Stand-in for the device I/O of the program's own native code, whose bodies talked to the
// hardware and are lost: the camera searches of both series, the cameras' IP address, MAC address,
// registers and readiness, the cameras' image size, bit depth, frame rate, exposure, gain, multi
// slope, lens, description and recording (frames to acquire, sequences, record, trigger, stop),
// their live frames, the sequences and frames of their memory and of their SSD, the frame
// grabber's parameter and register calls. They work on the simulated devices of SimulatedDevices.cs and the simulated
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
    internal static uint CountSprinterCameras() => (uint)SimulatedDevices.Cameras(CameraSeries.CS_19XX).Count;

    /// <summary>Sprinter/Runner search: the connection data of the cameras found.</summary>
    internal static List<ConnectionData> GetSprinterCameraList() => SearchSimulated(CameraSeries.CS_19XX);

    /// <summary>CR series search: the number of cameras found.</summary>
    internal static uint CountCrCameras() => (uint)SimulatedDevices.Cameras(CameraSeries.CS_18XX).Count;

    /// <summary>CR series search: the connection data of the cameras found.</summary>
    internal static List<ConnectionData> GetCrCameraList() => SearchSimulated(CameraSeries.CS_18XX);

    /// <summary>Sets a CR camera's IP address; -1 for no such camera or an invalid address.</summary>
    internal static int SetCrCameraIpAddress(ConnectionData connection, string ip)
    {
        return SimulatedDevices.SetIp(SimulatedDevices.Find(connection), ip) ? 0 : -1;
    }

    /// <summary>Sets the camera's IP address; -1 without a camera or for an invalid address.</summary>
    internal static unsafe int SetIpAddress(Camera1900* camera, string ip)
    {
        return SimulatedDevices.SetIp(SimulatedDevices.Bound(camera), ip) ? 0 : -1;
    }

    /// <summary>Reads the camera's IP address; -1 without a camera.</summary>
    internal static unsafe int GetIpAddress(Camera1900* camera, ref string ip)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null)
            return -1;
        ip = simulated.Ip;
        return 0;
    }

    /// <summary>Reads the camera's MAC address; -1 without a camera.</summary>
    internal static unsafe int GetMacAddress(Camera1900* camera, ref string mac)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null)
            return -1;
        mac = simulated.Mac;
        return 0;
    }

    /// <summary>True when the camera answers.</summary>
    internal static unsafe bool IsCameraReady(Camera1900* camera) => SimulatedDevices.Bound(camera) != null;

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

    /// <summary>Reads the frame rate; -1 without a camera.</summary>
    internal static unsafe int CameraGetFrameRate(CameraBase* camera, int* fps)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null || fps == null)
            return -1;
        *fps = simulated.FrameRate;
        return 0;
    }

    /// <summary>Sets the exposure in microseconds; -1 without a camera or for less than 1.</summary>
    internal static unsafe int CameraSetExposure(CameraBase* camera, int exposure)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return simulated != null && SimulatedDevices.SetExposure(simulated, exposure) ? 0 : -1;
    }

    /// <summary>Reads the exposure in microseconds; -1 without a camera.</summary>
    internal static unsafe int CameraGetExposure(CameraBase* camera, int* exposure)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null || exposure == null)
            return -1;
        *exposure = simulated.Exposure;
        return 0;
    }

    /// <summary>Sets the gain; -1 without a camera.</summary>
    internal static unsafe int CameraSetGain(CameraBase* camera, Gain gain)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null)
            return -1;
        SimulatedDevices.SetGain(simulated, gain);
        return 0;
    }

    /// <summary>Reads the gain; -1 without a camera.</summary>
    internal static unsafe int CameraGetGain(CameraBase* camera, Gain* gain)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null || gain == null)
            return -1;
        *gain = simulated.Gain;
        return 0;
    }

    /// <summary>Sets the multi slope mode and its thresholds; -1 without a camera.</summary>
    internal static unsafe int CameraSetMultiSlope(CameraBase* camera, MultiSlopeMode mode, int double_value, int triple_value)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null)
            return -1;
        SimulatedDevices.SetMultiSlope(simulated, mode, double_value, triple_value);
        return 0;
    }

    /// <summary>Reads the multi slope mode and its thresholds; -1 without a camera.</summary>
    internal static unsafe int CameraGetMultiSlope(CameraBase* camera, MultiSlopeMode* mode, int* double_value, int* triple_value)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null || mode == null || double_value == null || triple_value == null)
            return -1;
        *mode = simulated.MultiSlope;
        *double_value = simulated.DoubleThreshold;
        *triple_value = simulated.TripleThreshold;
        return 0;
    }

    /// <summary>
    /// Sets the acquisition mode, the sequences the memory is split into, the one (from 1) the
    /// next recording goes to and the segments; -1 without a camera or for an index outside them.
    /// </summary>
    internal static unsafe int CameraSetSequences(CameraBase* camera, AcquisitionMode mode, int sequences, int recordingIndex, int segments)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return simulated != null && SimulatedDevices.SetSequences(simulated, mode, sequences, recordingIndex, segments) ? 0 : -1;
    }

    /// <summary>Reads what CameraSetSequences sets; -1 without a camera.</summary>
    internal static unsafe int CameraGetSequences(CameraBase* camera, AcquisitionMode* mode, int* sequences, int* recordingIndex, int* segments)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null || mode == null || sequences == null || recordingIndex == null || segments == null)
            return -1;
        *mode = simulated.AcquisitionMode;
        *sequences = simulated.NumberOfSequences;
        *recordingIndex = simulated.RecordingIndex;
        *segments = simulated.Segments;
        return 0;
    }

    /// <summary>Sets the SSD's backup mode and the sequences it keeps; -1 without a camera or for less than one.</summary>
    internal static unsafe int CameraSetBackupModeSSD(CameraBase* camera, BackupModeSSD mode, int sequences)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return simulated != null && SimulatedDevices.SetBackupModeSSD(simulated, mode, sequences) ? 0 : -1;
    }

    /// <summary>Reads the SSD's backup mode and the sequences it keeps; -1 without a camera.</summary>
    internal static unsafe int CameraGetBackupModeSSD(CameraBase* camera, BackupModeSSD* mode, int* sequences)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null || mode == null || sequences == null)
            return -1;
        *mode = simulated.BackupMode;
        *sequences = simulated.SequencesSSD;
        return 0;
    }

    /// <summary>Sets the lens' focus position and aperture index; -1 without a camera.</summary>
    internal static unsafe int CameraSetLens(CameraBase* camera, int focus, int aperture)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null)
            return -1;
        SimulatedDevices.SetLens(simulated, focus, aperture);
        return 0;
    }

    /// <summary>Reads the lens' focus position and aperture index; -1 without a camera.</summary>
    internal static unsafe int CameraGetLens(CameraBase* camera, int* focus, int* aperture)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null || focus == null || aperture == null)
            return -1;
        *focus = simulated.Focus;
        *aperture = simulated.Aperture;
        return 0;
    }

    /// <summary>Sets the description the camera gives the sequences it saves to its SSD; -1 without a camera.</summary>
    internal static unsafe int CameraSetDescription(CameraBase* camera, string description)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null)
            return -1;
        SimulatedDevices.SetDescription(simulated, description);
        return 0;
    }

    /// <summary>Reads the description CameraSetDescription sets; -1 without a camera.</summary>
    internal static unsafe int CameraGetDescription(CameraBase* camera, ref string description)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null)
            return -1;
        description = simulated.Description;
        return 0;
    }

    /// <summary>Reads the frames a recording keeps and the frames before the trigger; -1 without a camera.</summary>
    internal static unsafe int CameraGetFramesToAcquire(CameraBase* camera, int* frames, int* triggerPosition)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null || frames == null || triggerPosition == null)
            return -1;
        *frames = simulated.FramesToAcquire;
        *triggerPosition = simulated.TriggerPosition;
        return 0;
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

    private static unsafe int SequenceInfo(SimulatedDevices.Sequence sequence, int* frames, int* width, int* height, int* fps, int* exposure, int* trigger_position, ref string description)
    {
        if (sequence == null)
            return 1;
        *frames = sequence.Frames;
        *width = sequence.Width;
        *height = sequence.Height;
        *fps = sequence.Fps;
        *exposure = sequence.Exposure;
        *trigger_position = sequence.TriggerPosition;
        description = sequence.Description;
        return 0;
    }

    /// <summary>Writes a frame of the sequence into a buffer of size bytes; -1 when there is none or it does not fit.</summary>
    private static unsafe int ReadFrame(SimulatedDevices.Sequence sequence, int frameNumber, byte* buffer, int size, ulong* time_marker, ImageFormat format)
    {
        if (sequence == null || buffer == null || frameNumber < 0 || frameNumber >= sequence.Frames)
            return -1;
        if ((long)sequence.Width * sequence.Height * (format == ImageFormat.IMAGE_8_BIT ? 1 : 2) > size)
            return -1;
        SimulatedDevices.Frame(sequence, frameNumber, buffer, format == ImageFormat.IMAGE_8_BIT ? 8 : 10);
        if (time_marker != null)
            *time_marker = SimulatedDevices.TimeMarker(sequence, frameNumber);
        return 0;
    }

    /// <summary>
    /// Reads the frames, size, frame rate, exposure, trigger position and description of the
    /// memory's sequence at index (from 0); 1 when nothing was recorded there, -1 without a camera
    /// or past the memory's sequences.
    /// </summary>
    internal static unsafe int CameraGetMemorySequence(CameraBase* camera, int index, int* frames, int* width, int* height, int* fps, int* exposure, int* trigger_position, ref string description)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null || index < 0 || index >= simulated.Sequences.Count)
            return -1;
        return SequenceInfo(SimulatedDevices.SequenceOf(simulated, index), frames, width, height, fps, exposure, trigger_position, ref description);
    }

    /// <summary>
    /// Reads frame frameNumber of the memory's sequence at index, as CameraReadMemoryFrame does,
    /// into a buffer of size bytes; -1 without one or when it does not fit.
    /// </summary>
    internal static unsafe int CameraReadSequenceFrame(CameraBase* camera, int index, int frameNumber, byte* buffer, int size, ulong* time_marker, ImageFormat format)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return ReadFrame(simulated != null ? SimulatedDevices.SequenceOf(simulated, index) : null, frameNumber, buffer, size, time_marker, format);
    }

    /// <summary>
    /// Reads the camera's next live frame, as CameraReadLiveFrame does, into a buffer of size
    /// bytes; -1 without a camera or when the frame in the camera's current size does not fit.
    /// </summary>
    internal static unsafe int CameraReadLiveFrame(CameraBase* camera, byte* buffer, int size, ulong* time_marker, ImageFormat format)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        if (simulated == null)
            return -1;
        int frame;
        SimulatedDevices.Sequence live = SimulatedDevices.NextLiveFrame(simulated, out frame);
        return ReadFrame(live, frame, buffer, size, time_marker, format);
    }

    /// <summary>
    /// Copies frames first..last of the memory's sequence at index onto the camera's SSD as a new
    /// sequence with the description; -1 without a camera, sequence or for a range outside it.
    /// </summary>
    internal static unsafe int CameraSaveToSSD(CameraBase* camera, int index, int first, int last, string description)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return simulated != null && SimulatedDevices.SaveToSSD(simulated, index, first, last, description) ? 0 : -1;
    }

    /// <summary>Reads the SSD's sequence at index as CameraGetMemorySequence does; -1 without a camera or past its sequences.</summary>
    internal static unsafe int CameraGetSSDSequence(CameraBase* camera, int index, int* frames, int* width, int* height, int* fps, int* exposure, int* trigger_position, ref string description)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        SimulatedDevices.Sequence sequence = simulated != null ? SimulatedDevices.SSDSequenceOf(simulated, index) : null;
        return sequence == null ? -1 : SequenceInfo(sequence, frames, width, height, fps, exposure, trigger_position, ref description);
    }

    /// <summary>Reads frame frameNumber of the SSD's sequence at index as CameraReadSequenceFrame does; -1 without one or when it does not fit.</summary>
    internal static unsafe int CameraReadSSDFrame(CameraBase* camera, int index, int frameNumber, byte* buffer, int size, ulong* time_marker, ImageFormat format)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return ReadFrame(simulated != null ? SimulatedDevices.SSDSequenceOf(simulated, index) : null, frameNumber, buffer, size, time_marker, format);
    }

    /// <summary>Deletes the SSD's sequences from index on; -1 without a camera or past its sequences.</summary>
    internal static unsafe int CameraDeleteSSDSequences(CameraBase* camera, int index)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return simulated != null && SimulatedDevices.DeleteSSD(simulated, index) ? 0 : -1;
    }

    /// <summary>Sets the description of the SSD's sequence at index; -1 without a camera or past its sequences.</summary>
    internal static unsafe int CameraSetSSDDescription(CameraBase* camera, int index, string description)
    {
        SimulatedDevices.Camera simulated = SimulatedDevices.Bound(camera);
        return simulated != null && SimulatedDevices.DescribeSSD(simulated, index, description) ? 0 : -1;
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
