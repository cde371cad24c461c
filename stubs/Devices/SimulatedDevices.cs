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
    }

    internal sealed class Sequence
    {
        internal int Frames;
        internal int Width;
        internal int Height;
        internal int Fps;
        internal int TriggerPosition;
        internal string Description;
        internal int Number;
    }

    internal sealed class Drive
    {
        internal string Serial;
        internal readonly List<Sequence> Sequences = new List<Sequence>();
        internal int Current;
    }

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
            Ip = "192.168.100.21", Mac = "00-50-C2-00-00-21", Subnet = "255.255.255.0", Firmware = new[] { 2, 1, 0 }
        };
        s_sprinter = new Camera
        {
            Series = CameraSeries.CS_19XX, Model = "Sprinter-2", Serial = "S1900-0001",
            Ip = "192.168.100.22", Mac = "00-50-C2-00-00-22", Subnet = "255.255.255.0", Firmware = new[] { 1, 2, 3 }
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
    /// A text command: "NAME=VALUE" stores a setting and answers "OK", "NAME?" answers the
    /// setting's value or one of MODEL, SERIAL, IP, MAC, FIRMWARE; anything else is an error.
    /// </summary>
    internal static string Command(Camera camera, string command)
    {
        command = command.Trim();
        lock (s_lock)
        {
            int equals = command.IndexOf('=');
            if (equals > 0)
            {
                camera.Settings[command.Substring(0, equals).Trim()] = command.Substring(equals + 1).Trim();
                return "OK";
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
    /// A frame of a sequence, 8 bits per pixel, row by row: each pixel depends on its position,
    /// the frame number and the sequence, so two frames differ.
    /// </summary>
    internal static unsafe void Frame(Sequence sequence, int frame, byte* buffer)
    {
        for (int y = 0; y < sequence.Height; y++)
            for (int x = 0; x < sequence.Width; x++)
                buffer[y * sequence.Width + x] = (byte)(x + 2 * y + 3 * frame + 17 * sequence.Number);
    }

    /// <summary>The time marker of a frame in microseconds.</summary>
    internal static ulong TimeMarker(Sequence sequence, int frame)
    {
        return (ulong)frame * 1000000UL / (ulong)Math.Max(1, sequence.Fps);
    }
}
