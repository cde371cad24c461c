// Stand-in for the hardware: the devices the program finds. Which devices exist is a setting:
// with the environment variable VELSALOR_SIMULATED_DEVICES set to 1 there is one CR series
// camera, one Sprinter camera and one SSD drive; without it, none. A simulated device keeps its
// state for the life of the process: an IP address that is set is the one the next search
// reports, a register written reads back, the drive keeps its sequences and descriptions, and
// frames are computed from resolution, bit depth, sequence and frame number. No device is reached
// over the network.
using System;
using System.Collections.Generic;
using System.Net;
using Velsalor.Device.Camera;

internal static class SimulatedDevices
{
    /// <summary>The name of the setting (an environment variable).</summary>
    internal const string Setting = "VELSALOR_SIMULATED_DEVICES";

    internal sealed class Camera
    {
        internal CameraSeries Series;
        internal string Model;
        internal string Serial;
        internal string Ip;
        internal string Mac;
        internal string Subnet;
        internal int[] Firmware;
        internal readonly Dictionary<int, byte> Registers = new Dictionary<int, byte>();
        internal readonly Dictionary<string, string> Settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>The expansion firmware the camera's model needs at least.</summary>
        internal int[] MinimumFirmware;
        /// <summary>What the camera offers beyond the basics, as its FEATURES? answer names it.</summary>
        internal string Features;
        internal int SensorWidth;
        internal int SensorHeight;
        internal int Width;
        internal int Height;
        /// <summary>8 or 10 bits per pixel.</summary>
        internal int BitDepth = 8;
        internal int FrameRate = 1000;
        internal int FramesToAcquire = 100;
        internal int TriggerPosition = 50;
        /// <summary>The number of the sensor's next frame; live frames and recordings count it up.</summary>
        internal int Clock;
        internal Velsalor.RecordingState Recording = Velsalor.RecordingState.STATE_REC_FINISHED;
        /// <summary>The recordings made so far; each gives its sequence a number of its own.</summary>
        internal int Recordings;
        /// <summary>The camera memory: the last recorded sequence, or none.</summary>
        internal Sequence Memory;
        internal int Exposure = 500;
        internal Gain Gain = Gain.GAIN_X1;
        internal MultiSlopeMode MultiSlope = MultiSlopeMode.NONE;
        internal int DoubleThreshold;
        internal int TripleThreshold;
        /// <summary>Single sequence, or the memory split into NumberOfSequences; a recording goes to RecordingIndex (from 1).</summary>
        internal AcquisitionMode AcquisitionMode = AcquisitionMode.ACQ_MODE_SINGLE_SEQUENCE;
        internal int NumberOfSequences = 1;
        internal int RecordingIndex = 1;
        internal int Segments = 1;
        /// <summary>The memory's sequences by recording index less one; none where nothing was recorded.</summary>
        internal readonly List<Sequence> Sequences = new List<Sequence>();
        internal BackupModeSSD BackupMode = BackupModeSSD.BAK_MODE_SSD_MANUAL;
        internal int SequencesSSD = 1;
        /// <summary>The description the camera gives the sequences it saves to its SSD.</summary>
        internal string Description = "";
        /// <summary>The ranges of the memory saved to the camera's SSD.</summary>
        internal readonly List<Sequence> SSD = new List<Sequence>();
        internal int Focus;
        internal int Aperture;
    }

    internal sealed class Sequence
    {
        internal int Frames;
        internal int Width;
        internal int Height;
        internal int Fps;
        internal int TriggerPosition;
        internal int Exposure;
        internal string Description;
        internal int Number;
        /// <summary>8 or 10 bits per pixel; a 10-bit frame has two bytes per pixel, lowest first.</summary>
        internal int BitDepth = 8;
        /// <summary>The sensor's frame number of the sequence's first frame.</summary>
        internal int First;
    }

    internal sealed class Drive
    {
        internal string Serial;
        internal readonly List<Sequence> Sequences = new List<Sequence>();
        internal int Current;
    }

    /// <summary>The network adapter the simulated cameras are found on.</summary>
    internal const string NicIp = "192.168.100.1";
    internal const string NicMac = "00-1B-21-00-00-01";

    private static readonly object s_lock = new object();
    private static Camera s_cr;
    private static Camera s_sprinter;
    private static Drive s_drive;

    /// <summary>
    /// When set, decides in place of the environment variable; tests use it, since changing the
    /// process environment while other threads read it (X11's DISPLAY) is not safe.
    /// </summary>
    internal static bool? Selected;

    /// <summary>True when the setting asks for the simulated devices.</summary>
    internal static bool Enabled
    {
        get { return Selected ?? Environment.GetEnvironmentVariable(Setting) == "1"; }
    }

    private static void Create()
    {
        if (s_cr != null)
            return;
        s_cr = new Camera
        {
            Series = CameraSeries.CS_18XX, Model = "CR3000", Serial = "CR-0001",
            Ip = "192.168.100.21", Mac = "00-50-C2-00-00-21", Subnet = "255.255.255.0", Firmware = new[] { 2, 1, 0 },
            MinimumFirmware = new[] { 2, 0, 0 }, Features = "STREAMING",
            SensorWidth = 1280, SensorHeight = 1024, Width = 320, Height = 240
        };
        s_sprinter = new Camera
        {
            Series = CameraSeries.CS_19XX, Model = "Sprinter-2", Serial = "S1900-0001",
            Ip = "192.168.100.22", Mac = "00-50-C2-00-00-22", Subnet = "255.255.255.0", Firmware = new[] { 1, 1, 9 },
            MinimumFirmware = new[] { 1, 2, 0 }, Features = "SSD MULTISEQUENCE AUTOTRIGGER",
            SensorWidth = 1920, SensorHeight = 1080, Width = 256, Height = 192, BitDepth = 10
        };
        s_drive = new Drive { Serial = "S1900-0001" };
        for (int i = 0; i < 3; i++)
        {
            s_drive.Sequences.Add(new Sequence
            {
                Number = i, Frames = 8 + i, Width = 64, Height = 48, Fps = 1000 * (i + 1), TriggerPosition = 2,
                Description = "Sequence " + (i + 1)
            });
        }
    }

    /// <summary>Puts the devices back as they are at the start (tests use it).</summary>
    internal static void Reset()
    {
        lock (s_lock)
        {
            s_cr = null;
            Create();
        }
    }

    /// <summary>The simulated cameras of a series, or none without the setting.</summary>
    internal static List<Camera> Cameras(CameraSeries series)
    {
        List<Camera> cameras = new List<Camera>();
        if (!Enabled)
            return cameras;
        lock (s_lock)
        {
            Create();
            cameras.Add(series == CameraSeries.CS_18XX ? s_cr : s_sprinter);
        }
        return cameras;
    }

    /// <summary>The connection data a search reports for a camera.</summary>
    internal static ConnectionData ConnectionDataOf(Camera camera, uint id)
    {
        ConnectionData data = new ConnectionData(Velsalor.Device.Camera.Interface.Type.GigabitEthernet);
        data.CameraSeries(camera.Series);
        data.ConnectionType(ConnectionType.IP);
        data.Connectable(true);
        data.Id(id);
        data.Name(camera.Model + " " + camera.Serial);
        Velsalor.Device.Camera.Interface.GigE gige = (Velsalor.Device.Camera.Interface.GigE)data.Interface();
        gige.Ip(camera.Ip);
        gige.Mac(camera.Mac);
        gige.Subnet(camera.Subnet);
        // The network adapter of this computer that the camera answered on.
        gige.IpNic(NicIp);
        gige.SubnetNic(camera.Subnet);
        gige.MacNic(NicMac);
        return data;
    }

    /// <summary>The simulated camera a connection data names, by its MAC address.</summary>
    internal static Camera Find(ConnectionData data)
    {
        if (!Enabled || data == null)
            return null;
        Velsalor.Device.Camera.Interface.GigE gige = data.Interface() as Velsalor.Device.Camera.Interface.GigE;
        lock (s_lock)
        {
            Create();
            foreach (Camera camera in new[] { s_cr, s_sprinter })
            {
                if (camera.Series == data.CameraSeries() && (gige == null || gige.Mac() == null || gige.Mac() == camera.Mac))
                    return camera;
            }
        }
        return null;
    }

    /// <summary>Sets a camera's IP address; false for an address that is not IPv4.</summary>
    internal static bool SetIp(Camera camera, string ip)
    {
        IPAddress address;
        if (camera == null || ip == null || !IPAddress.TryParse(ip, out address) || address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork || ip.Split('.').Length != 4)
            return false;
        lock (s_lock)
            camera.Ip = ip;
        return true;
    }

    /// <summary>
    /// The simulated camera behind a camera object of the program: the CR camera for a CR
    /// camera's block (Module1.CreateCameraBase tags it with its size at +0), the Sprinter camera
    /// otherwise; none without the setting.
    /// </summary>
    internal static unsafe Camera Bound(void* camera)
    {
        if (!Enabled || camera == null)
            return null;
        lock (s_lock)
        {
            Create();
            return *(int*)camera == sizeof(CameraBase) ? s_cr : s_sprinter;
        }
    }

    /// <summary>Writes count bytes, lowest first, at address.</summary>
    internal static void WriteRegister(Camera camera, int address, byte[] bytes)
    {
        lock (s_lock)
        {
            for (int i = 0; i < bytes.Length; i++)
                camera.Registers[address + i] = bytes[i];
        }
    }

    /// <summary>Reads count bytes at address; a register never written reads 0.</summary>
    internal static byte[] ReadRegister(Camera camera, int address, int count)
    {
        byte[] bytes = new byte[Math.Max(0, count)];
        lock (s_lock)
        {
            for (int i = 0; i < bytes.Length; i++)
            {
                byte value;
                bytes[i] = camera.Registers.TryGetValue(address + i, out value) ? value : (byte)0;
            }
        }
        return bytes;
    }

    /// <summary>
    /// A text command: RESOLUTION=WxH, BITDEPTH=8|10 and FPS=N set the camera, REC, TRIG and STOP
    /// record, trigger and stop, any other "NAME=VALUE" stores a setting; they answer "OK" or an
    /// error. "NAME?" answers the stored setting or one of MODEL, SERIAL, IP, MAC, FIRMWARE,
    /// MINFIRMWARE (the expansion firmware the model needs), FEATURES (SSD, MULTISEQUENCE,
    /// STREAMING, AUTOTRIGGER, space separated), SENSOR (width x height), BITDEPTHS ("8,10"),
    /// RESOLUTION, BITDEPTH and FPS; anything else is an error.
    /// </summary>
    internal static string Command(Camera camera, string command)
    {
        command = command.Trim();
        lock (s_lock)
        {
            int equals = command.IndexOf('=');
            if (equals > 0)
            {
                string setting = command.Substring(0, equals).Trim().ToUpperInvariant();
                string text = command.Substring(equals + 1).Trim();
                string[] size = text.Split('x');
                int number;
                bool valid = int.TryParse(text, out number);
                switch (setting)
                {
                    case "RESOLUTION":
                        int width, height;
                        valid = size.Length == 2 && int.TryParse(size[0], out width) && int.TryParse(size[1], out height) && SetResolution(camera, width, height);
                        return valid ? "OK" : "ERROR: invalid resolution '" + text + "'";
                    case "BITDEPTH": return valid && SetBitDepth(camera, number) ? "OK" : "ERROR: invalid bit depth '" + text + "'";
                    case "FPS": return valid && SetFrameRate(camera, number) ? "OK" : "ERROR: invalid frame rate '" + text + "'";
                }
                camera.Settings[command.Substring(0, equals).Trim()] = text;
                return "OK";
            }
            switch (command.ToUpperInvariant())
            {
                case "REC": return Record(camera) ? "OK" : "ERROR: already recording";
                case "TRIG": return Trigger(camera) ? "OK" : "ERROR: not recording";
                case "STOP": return Stop(camera) ? "OK" : "ERROR: not recording";
            }
            if (command.EndsWith("?") && command.Length > 1)
            {
                string name = command.Substring(0, command.Length - 1).Trim().ToUpperInvariant();
                string value;
                switch (name)
                {
                    case "MODEL": return camera.Model;
                    case "SERIAL": return camera.Serial;
                    case "IP": return camera.Ip;
                    case "MAC": return camera.Mac;
                    case "FIRMWARE": return string.Join(".", camera.Firmware);
                    case "MINFIRMWARE": return string.Join(".", camera.MinimumFirmware);
                    case "FEATURES": return camera.Features;
                    case "SENSOR": return camera.SensorWidth + "x" + camera.SensorHeight;
                    case "BITDEPTHS": return "8,10";
                    case "RESOLUTION": return camera.Width + "x" + camera.Height;
                    case "BITDEPTH": return camera.BitDepth.ToString();
                    case "FPS": return camera.FrameRate.ToString();
                }
                if (camera.Settings.TryGetValue(name, out value))
                    return value;
            }
        }
        return "ERROR: unknown command '" + command + "'";
    }

    /// <summary>The simulated drive, or none without the setting.</summary>
    internal static Drive TheDrive()
    {
        if (!Enabled)
            return null;
        lock (s_lock)
        {
            Create();
            return s_drive;
        }
    }

    /// <summary>
    /// A frame of a sequence in the sequence's own bit depth, row by row: each pixel depends on its
    /// position, the frame number and the sequence, so two frames differ.
    /// </summary>
    internal static unsafe void Frame(Sequence sequence, int frame, byte* buffer)
    {
        Frame(sequence, frame, buffer, sequence.BitDepth);
    }

    /// <summary>
    /// A frame of a sequence written with bits per pixel: 8 gives one byte a pixel, more gives two,
    /// lowest first. A 10-bit frame written with 8 bits keeps its upper eight bits; an 8-bit frame
    /// written with 10 bits is shifted up by two.
    /// </summary>
    internal static unsafe void Frame(Sequence sequence, int frame, byte* buffer, int bits)
    {
        int number = sequence.First + frame;
        for (int y = 0; y < sequence.Height; y++)
        {
            for (int x = 0; x < sequence.Width; x++)
            {
                int value = x + 2 * y + 3 * number + 17 * sequence.Number;
                value = sequence.BitDepth > 8 ? ((value << 2) | (x & 3)) & 0x3FF : value & 0xFF;
                int i = y * sequence.Width + x;
                if (bits > 8)
                {
                    int wide = sequence.BitDepth > 8 ? value : value << 2;
                    buffer[2 * i] = (byte)wide;
                    buffer[2 * i + 1] = (byte)(wide >> 8);
                }
                else
                    buffer[i] = (byte)(sequence.BitDepth > 8 ? value >> 2 : value);
            }
        }
    }

    /// <summary>Sets the camera's image size; false for a size outside its sensor.</summary>
    internal static bool SetResolution(Camera camera, int width, int height)
    {
        if (width <= 0 || height <= 0 || width > camera.SensorWidth || height > camera.SensorHeight)
            return false;
        lock (s_lock)
        {
            camera.Width = width;
            camera.Height = height;
        }
        return true;
    }

    /// <summary>Sets the sensor's bits per pixel; false for other than 8 or 10.</summary>
    internal static bool SetBitDepth(Camera camera, int bits)
    {
        if (bits != 8 && bits != 10)
            return false;
        lock (s_lock)
            camera.BitDepth = bits;
        return true;
    }

    /// <summary>Sets the frame rate; false for a rate below 1.</summary>
    internal static bool SetFrameRate(Camera camera, int fps)
    {
        if (fps < 1)
            return false;
        lock (s_lock)
            camera.FrameRate = fps;
        return true;
    }

    /// <summary>
    /// Sets the frames a recording keeps and how many of them come before the trigger; false for
    /// no frames or a trigger position outside them.
    /// </summary>
    internal static bool SetRecording(Camera camera, int frames, int triggerPosition)
    {
        if (frames < 1 || triggerPosition < 0 || triggerPosition > frames)
            return false;
        lock (s_lock)
        {
            camera.FramesToAcquire = frames;
            camera.TriggerPosition = triggerPosition;
        }
        return true;
    }

    /// <summary>The camera's next live frame, in the camera's settings; counts the sensor's clock up.</summary>
    internal static Sequence NextLiveFrame(Camera camera, out int frame)
    {
        lock (s_lock)
        {
            frame = camera.Clock++;
            return new Sequence { Width = camera.Width, Height = camera.Height, BitDepth = camera.BitDepth, Fps = camera.FrameRate, Frames = frame + 1 };
        }
    }

    /// <summary>Starts a recording, which waits for the trigger; false while one waits.</summary>
    internal static bool Record(Camera camera)
    {
        lock (s_lock)
        {
            if (camera.Recording == Velsalor.RecordingState.STATE_REC_WAIT_FOR_TRIGGER)
                return false;
            camera.Recording = Velsalor.RecordingState.STATE_REC_WAIT_FOR_TRIGGER;
            camera.Recordings++;
        }
        return true;
    }

    /// <summary>
    /// Triggers the waiting recording: the camera memory then holds frames-to-acquire frames in
    /// the camera's settings, the trigger at the trigger position; false unless a recording waits.
    /// </summary>
    internal static bool Trigger(Camera camera)
    {
        return EndRecording(camera, false);
    }

    /// <summary>
    /// Stops the waiting recording without a trigger: the memory keeps the frames recorded, the
    /// trigger after the last; false unless a recording waits.
    /// </summary>
    internal static bool Stop(Camera camera)
    {
        return EndRecording(camera, true);
    }

    private static bool EndRecording(Camera camera, bool stopped)
    {
        lock (s_lock)
        {
            if (camera.Recording != Velsalor.RecordingState.STATE_REC_WAIT_FOR_TRIGGER)
                return false;
            camera.Memory = new Sequence
            {
                Number = camera.Recordings, Frames = camera.FramesToAcquire, Width = camera.Width, Height = camera.Height,
                BitDepth = camera.BitDepth, Fps = camera.FrameRate, First = camera.Clock, Description = "",
                TriggerPosition = stopped ? camera.FramesToAcquire : camera.TriggerPosition, Exposure = camera.Exposure
            };
            camera.Clock += camera.FramesToAcquire;
            camera.Recording = stopped ? Velsalor.RecordingState.STATE_REC_ABORTED : Velsalor.RecordingState.STATE_REC_FINISHED;
            int index = camera.RecordingIndex - 1;
            while (camera.Sequences.Count <= index)
                camera.Sequences.Add(null);
            camera.Sequences[index] = camera.Memory;
            if (camera.AcquisitionMode != AcquisitionMode.ACQ_MODE_SINGLE_SEQUENCE && camera.RecordingIndex < camera.NumberOfSequences)
                camera.RecordingIndex++;
        }
        return true;
    }

    /// <summary>Sets the exposure in microseconds; false for less than 1.</summary>
    internal static bool SetExposure(Camera camera, int exposure)
    {
        if (exposure < 1)
            return false;
        lock (s_lock)
            camera.Exposure = exposure;
        return true;
    }

    internal static void SetGain(Camera camera, Gain gain)
    {
        lock (s_lock)
            camera.Gain = gain;
    }

    internal static void SetMultiSlope(Camera camera, MultiSlopeMode mode, int doubleThreshold, int tripleThreshold)
    {
        lock (s_lock)
        {
            camera.MultiSlope = mode;
            camera.DoubleThreshold = doubleThreshold;
            camera.TripleThreshold = tripleThreshold;
        }
    }

    /// <summary>
    /// Sets how the memory is split and which of its sequences the next recording goes to; false
    /// for no sequences, no segments or a recording index outside the sequences.
    /// </summary>
    internal static bool SetSequences(Camera camera, AcquisitionMode mode, int sequences, int recordingIndex, int segments)
    {
        if (sequences < 1 || segments < 1 || recordingIndex < 1 || recordingIndex > sequences)
            return false;
        lock (s_lock)
        {
            camera.AcquisitionMode = mode;
            camera.NumberOfSequences = sequences;
            camera.RecordingIndex = recordingIndex;
            camera.Segments = segments;
        }
        return true;
    }

    /// <summary>Sets the SSD's backup mode and the sequences it keeps; false for less than one.</summary>
    internal static bool SetBackupModeSSD(Camera camera, BackupModeSSD mode, int sequences)
    {
        if (sequences < 1)
            return false;
        lock (s_lock)
        {
            camera.BackupMode = mode;
            camera.SequencesSSD = sequences;
        }
        return true;
    }

    internal static void SetLens(Camera camera, int focus, int aperture)
    {
        lock (s_lock)
        {
            camera.Focus = focus;
            camera.Aperture = aperture;
        }
    }

    internal static void SetDescription(Camera camera, string description)
    {
        lock (s_lock)
            camera.Description = description ?? "";
    }

    /// <summary>The memory's sequence recorded at index (from 0), or none.</summary>
    internal static Sequence SequenceOf(Camera camera, int index)
    {
        lock (s_lock)
            return index >= 0 && index < camera.Sequences.Count ? camera.Sequences[index] : null;
    }

    /// <summary>The SSD's sequence at index, or none.</summary>
    internal static Sequence SSDSequenceOf(Camera camera, int index)
    {
        lock (s_lock)
            return index >= 0 && index < camera.SSD.Count ? camera.SSD[index] : null;
    }

    /// <summary>
    /// Copies frames first..last of the memory's sequence at index onto the SSD as a new sequence
    /// with the description; false for no such sequence or a range outside it.
    /// </summary>
    internal static bool SaveToSSD(Camera camera, int index, int first, int last, string description)
    {
        lock (s_lock)
        {
            Sequence sequence = SequenceOf(camera, index);
            if (sequence == null || first < 0 || last < first || last >= sequence.Frames)
                return false;
            camera.SSD.Add(new Sequence
            {
                Frames = last - first + 1, Width = sequence.Width, Height = sequence.Height, Fps = sequence.Fps,
                Exposure = sequence.Exposure, TriggerPosition = Math.Max(0, Math.Min(last - first, sequence.TriggerPosition - first)),
                Number = sequence.Number, BitDepth = sequence.BitDepth, First = sequence.First + first, Description = description ?? ""
            });
        }
        return true;
    }

    /// <summary>Deletes the SSD's sequences from index on (the SSD deletes only trailing ones); false past the end.</summary>
    internal static bool DeleteSSD(Camera camera, int index)
    {
        lock (s_lock)
        {
            if (index < 0 || index >= camera.SSD.Count)
                return false;
            camera.SSD.RemoveRange(index, camera.SSD.Count - index);
        }
        return true;
    }

    /// <summary>Sets the description of the SSD's sequence at index; false past the end.</summary>
    internal static bool DescribeSSD(Camera camera, int index, string description)
    {
        lock (s_lock)
        {
            if (index < 0 || index >= camera.SSD.Count)
                return false;
            camera.SSD[index].Description = description ?? "";
        }
        return true;
    }

    /// <summary>The sequence in the camera memory, or none before the first recording ends.</summary>
    internal static Sequence MemoryOf(Camera camera)
    {
        lock (s_lock)
            return camera.Memory;
    }

    /// <summary>The time marker of a frame in microseconds.</summary>
    internal static ulong TimeMarker(Sequence sequence, int frame)
    {
        return (ulong)frame * 1000000UL / (ulong)Math.Max(1, sequence.Fps);
    }
}
