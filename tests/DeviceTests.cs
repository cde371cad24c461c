/*
 * Runs the camera, drive and frame-grabber calls of Module1 against simulated devices, both
 * directly and through the WinForms windows built on them. Each test creates its native objects
 * first and destroys them in a finally block, so a failed assertion does not leave them alive. The
 * constructor turns simulation on and Dispose resets the selection. Several tests set
 * SimulatedDevices.Selected to false partway through, to check that the same call on the same
 * object then finds nothing or returns -1. Selected is a static value shared by every test, so the
 * class runs in one collection and no test changes it while another is running.
 */
using System;
using System.Collections.Generic;
using Velsalor.Device.Camera;
using Velsalor.Drive;
using Interface = Velsalor.Device.Camera.Interface;
using Xunit;

namespace Velsalor.Tests
{
    /// <summary>
    /// The device jobs over the simulated devices, which the setting VELSALOR_SIMULATED_DEVICES
    /// switches on; the tests select them through SimulatedDevices.Selected instead of changing
    /// the process environment. The tests of this class run one after the other.
    /// </summary>
    [Collection("SimulatedDevices")]
    public unsafe class DeviceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so every test starts with simulated devices
        /// selected, whatever the previous test left.
        /// </summary>
        public DeviceTests()
        {
            SimulatedDevices.Selected = true;
        }

        public void Dispose()
        {
            // Resets to null rather than false, so a test that turned simulation off does not pass
            // that choice on.
            SimulatedDevices.Selected = null;
        }

        /// <summary>
        /// Casts the connection's interface to GigE; a connection on another interface makes the
        /// cast throw, and the test then fails.
        /// </summary>
        private static Interface.GigE GigE(ConnectionData data)
        {
            return (Interface.GigE)data.Interface();
        }

        [Fact]
        public void SearchFindsTheSimulatedCamerasAndDriveAndNoneWithoutTheSetting()
        {
            CamSystem* system = Module1.CreateCamSystem(null);
            try
            {
                List<ConnectionData> cameras = new List<ConnectionData>();
                // Both searches return 0 on success; the cameras are added to the list, while the
                // drive count is read afterwards through GetDriveCount.
                Assert.Equal(0, Module1.SearchCameras(system, null, cameras));
                Assert.Equal(0, Module1.SearchDrives(system, null));
                uint drives = 0;
                Module1.GetDriveCount(system, ref drives);

                // The simulation offers exactly two cameras, one of each series, and one drive.
                Assert.Equal(2, cameras.Count);
                Assert.Contains(cameras, c => c.CameraSeries() == CameraSeries.CS_18XX);
                Assert.Contains(cameras, c => c.CameraSeries() == CameraSeries.CS_19XX);
                Assert.Equal(1u, drives);

                // The same system searches again with simulation off; the list is cleared first so
                // the empty check sees only the second search.
                SimulatedDevices.Selected = false;
                cameras.Clear();
                Module1.SearchCameras(system, null, cameras);
                Module1.SearchDrives(system, null);
                // drives still holds 1 from the first count, so the 0 checked below must come from
                // this call.
                Module1.GetDriveCount(system, ref drives);
                Assert.Empty(cameras);
                Assert.Equal(0u, drives);
            }
            finally
            {
                Module1.DestroyCamSystem(system);
                // Runs after DestroyCamSystem inside the finally block, so it also runs when an
                // assertion fails.
                SSD1900.Destroy();
            }
        }

        [Fact]
        public void SprinterCameraTakesAValidIpAddressAndRefusesAnInvalidOne()
        {
            CamSystem* system = Module1.CreateCamSystem(null);
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            try
            {
                List<ConnectionData> found = new List<ConnectionData>();
                Module1.SearchSprinterCameras(system, found);
                // SetCameraIpAddress handles the CR series only.
                Assert.Equal(-1, Module1.SetCameraIpAddress(system, found[0], "192.168.100.78"));

                Interface.GigE wanted = new Interface.GigE();
                // An address with only three parts is refused with -1, and a complete one is
                // accepted with 0.
                wanted.Ip("192.168.100");
                Assert.Equal(-1, Module1.SetInterface(camera, wanted));
                wanted.Ip("192.168.100.79");
                Assert.Equal(0, Module1.SetInterface(camera, wanted));
                Interface.IInterface read = new Interface.GigE();
                // GetInterface fills the GigE object passed by ref, so the value read here is the
                // camera's own setting.
                Module1.GetInterface(camera, ref read);
                Assert.Equal("192.168.100.79", ((Interface.GigE)read).Ip());

                List<ConnectionData> again = new List<ConnectionData>();
                // A fresh search reports the new address, so SetInterface changes what discovery
                // sees and not only the camera object.
                Module1.SearchSprinterCameras(system, again);
                Assert.Equal("192.168.100.79", GigE(again[0]).Ip());
                // Puts back the address of the first search, so later tests find the camera as it
                // was.
                wanted.Ip(GigE(found[0]).Ip());
                Module1.SetInterface(camera, wanted);
            }
            finally
            {
                // DestroyCamera takes the base pointer, so the Camera1900 pointer is cast before
                // the call.
                Module1.DestroyCamera((CameraBase*)camera);
                Module1.DestroyCamSystem(system);
            }
        }

        [Fact]
        public void RegisterWrittenIsReadBackAsNumberAndAsText()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            // Two 24-byte blocks from Module1.@new are cast to std.bm; text is filled by
            // MarshalString, and read receives the register's contents.
            std.bm* text = (std.bm*)Module1.@new(24u);
            std.bm* read = (std.bm*)Module1.@new(24u);
            try
            {
                // Reading 4 bytes gives back the whole 0x12345678; reading 2 bytes gives 0x5678,
                // the low half, so the byte count cuts off the high-order bytes.
                Assert.Equal(0, Module1.WriteRegister(camera, 0x1000, 0x12345678));
                int value = 0;
                Assert.Equal(0, Module1.ReadRegister(camera, 0x1000, &value, 4));
                Assert.Equal(0x12345678, value);
                Module1.ReadRegister(camera, 0x1000, &value, 2);
                Assert.Equal(0x5678, value);

                // The text goes to its own register at 0x2000, and a 16-byte read brings it back
                // into read.
                Module1.MarshalString("SPRINTER", text);
                Assert.Equal(0, Module1.WriteRegister(camera, 0x2000, text));
                Assert.Equal(0, Module1.ReadRegister(camera, 0x2000, read, 16));
                // The int at byte 16 of read equals 8, the length of the text, and the first eight
                // bytes hold its characters.
                Assert.Equal(8, *(int*)((byte*)read + 16));
                Assert.Equal("SPRINTER", new string((sbyte*)read, 0, 8));

                // The camera was created while simulation was on, yet this read fails with -1, so
                // each register call checks the selection again.
                SimulatedDevices.Selected = false;
                Assert.Equal(-1, Module1.ReadRegister(camera, 0x1000, &value, 4));
            }
            finally
            {
                Module1.StringTidy(read, true, 0u);
                Module1.DestroyCamera((CameraBase*)camera);
            }
        }

        [Fact]
        public void CommandWindowSendsTheCommandAndShowsTheCamerasAnswer()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            try
            {
                // Controls are looked up by name; a renamed control returns null, and the test
                // then fails at its first use.
                using (ui_camera_command window = new ui_camera_command((CameraBase*)camera, null))
                {
                    System.Windows.Forms.TextBox command = (System.Windows.Forms.TextBox)window.Controls["m_txbCommand"];
                    System.Windows.Forms.TextBox answer = (System.Windows.Forms.TextBox)window.Controls["m_txbAnswer"];
                    System.Windows.Forms.Button send = (System.Windows.Forms.Button)window.Controls["m_btnSendCMD"];
                    // The window is shown because Button.PerformClick raises Click only on a
                    // control that can be selected, which needs it to be visible.
                    window.Show();
                    // The set is answered with OK, and the query, written in other letter case,
                    // returns the stored 250.
                    command.Text = "EXPOSURE=250";
                    send.PerformClick();
                    Assert.Equal("OK", answer.Text);
                    command.Text = "exposure?";
                    send.PerformClick();
                    Assert.Equal("250", answer.Text);

                    // The same command, sent with simulation off, replaces the earlier answer with
                    // the window's no-answer message.
                    SimulatedDevices.Selected = false;
                    send.PerformClick();
                    Assert.Equal("The camera did not answer.", answer.Text);
                }
            }
            finally
            {
                Module1.DestroyCamera((CameraBase*)camera);
            }
        }

        [Fact]
        public void DiscoveryWindowSetsTheLinkModeOnTheBoardAndShowsTheLinksFound()
        {
            CPhxCore* core = Module1.CreatePhxCore();
            try
            {
                // OpenCore must succeed before the window is built, because the window fills its
                // status fields from the core.
                Assert.True(Module1.OpenCore(core));
                using (ui_discovery window = new ui_discovery(core))
                {
                    System.Windows.Forms.Control status = window.Controls["groupBoxFramegrabberStatus"];
                    System.Windows.Forms.ComboBox discovery = (System.Windows.Forms.ComboBox)window.Controls["comboBoxDiscoveryControl"];
                    // A newly opened core reports Automatic discovery with link 4 connected.
                    Assert.Equal("Automatic", status.Controls["textBoxDiscoveryStatus"].Text);
                    Assert.Equal("Connected", status.Controls["textBoxLink4"].Text);

                    // Choosing an item in the combo box applies the mode to the board and
                    // refreshes the status fields, with no other call needed.
                    discovery.SelectedItem = "2 Links";
                    Assert.Equal("2 Links", status.Controls["textBoxDiscoveryStatus"].Text);
                    Assert.Equal("Connected", status.Controls["textBoxLink2"].Text);
                    Assert.Equal("Not connected", status.Controls["textBoxLink3"].Text);
                    Assert.Equal("6.25 Gbps", status.Controls["textBoxBitrateStatus"].Text);
                    // Automatic is set again, so the board keeps its starting mode after this
                    // test.
                    discovery.SelectedItem = "Automatic";
                }
                // A window built after ReleaseCore shows n/a for the link fields.
                Module1.ReleaseCore(core);
                using (ui_discovery window = new ui_discovery(core))
                    Assert.Equal("n/a", window.Controls["groupBoxFramegrabberStatus"].Controls["textBoxLink1"].Text);
            }
            finally
            {
                Module1.DisposeCore(core, 1u);
            }
        }

        [Fact]
        public void FirmwareChecksUseTheVersionReadFromTheCamera()
        {
            Camera1900* camera = Module1.CreateCamera1900("");
            try
            {
                // ReadCameraIdentity fills the camera's identity from the simulated device,
                // including the firmware that is reported below as current.
                Assert.Equal(0, Module1.ReadCameraIdentity(camera));
                // The simulated Sprinter has firmware 1.1.9; the minimum asked for is 1.2.4.
                *(int*)((byte*)camera + 460) = 1;
                *(int*)((byte*)camera + 464) = 2;
                *(int*)((byte*)camera + 468) = 4;
                string minimum = null, current = null;

                // With the identity read and the three values written above, the extended features
                // count as supported, but the expansion firmware is older than the minimum; both
                // versions come back through ref as dotted strings.
                Assert.True(Module1.SupportsExtendedFirmwareFeatures(camera));
                Assert.False(Module1.IsExpansionFirmwareCurrent(camera, ref minimum, ref current));
                Assert.Equal("1.2.4", minimum);
                Assert.Equal("1.1.9", current);
                // A different name is written into the camera, and the feature check then answers
                // false, so that check depends on this string.
                Module1.SetRootedString((fn*)((byte*)camera + 128), "Runner-25");
                Assert.False(Module1.SupportsExtendedFirmwareFeatures(camera));
            }
            finally
            {
                Module1.DestroyCamera((CameraBase*)camera);
            }
        }

        [Fact]
        public void RecordedSequenceReadBackFromTheCameraMemoryHasTheCamerasSizeAndDiffersFrameToFrame()
        {
            // CameraCR is a managed wrapper that frees its native object on Dispose; Native is the
            // pointer that the Module1 calls take.
            using (CameraCR camera = new CameraCR())
            {
                CameraBase* native = (CameraBase*)camera.Native;
                // Sets 64 by 48 pixels at 10 bits and six frames to acquire; then it records and
                // triggers before any frame is read back.
                Assert.Equal(0, Module1.CameraSetResolution(native, 64, 48));
                Assert.Equal(0, Module1.CameraSetSensorFormat(native, SensorFormat.SENSOR_10_BIT));
                Assert.Equal(0, Module1.CameraSetFramesToAcquire(native, 6, 3));
                Assert.Equal(0, Module1.CameraRecord(native));
                Assert.Equal(0, Module1.CameraTrigger(native));

                // The frame fills width x height pixels and no more: the guard bytes behind it stay.
                byte[][] frames = new byte[6][];
                ulong[] times = new ulong[6];
                for (int i = 0; i < frames.Length; i++)
                {
                    // A 10-bit pixel takes 2 bytes, so a frame is 64 x 48 x 2 = 6144 bytes; 8 more
                    // bytes set to 0xAA follow it.
                    frames[i] = new byte[64 * 48 * 2 + 8];
                    for (int j = 64 * 48 * 2; j < frames[i].Length; j++)
                        frames[i][j] = 0xAA;
                    // The buffer and the time value are both pinned, so the native copy writes
                    // into the managed arrays.
                    fixed (byte* buffer = frames[i])
                    fixed (ulong* time = &times[i])
                        Assert.Equal(0, camera.RequestFrameFromCameraMemory(buffer, time, i, ImageFormat.IMAGE_10_BIT));
                    // The eight bytes after 6144 are unchanged, so the copy stopped at the frame
                    // size.
                    Assert.All(new ArraySegment<byte>(frames[i], 64 * 48 * 2, 8), b => Assert.Equal(0xAA, b));
                    if (i > 0)
                    {
                        // Each frame differs from the one before, and its time marker is strictly
                        // larger.
                        Assert.NotEqual(frames[i - 1], frames[i]);
                        Assert.True(times[i] > times[i - 1]);
                    }
                }
                // Index 6 is past the six recorded frames, numbered 0 to 5; this overload takes no
                // time pointer.
                fixed (byte* buffer = frames[0])
                    Assert.Equal(-1, camera.RequestFrameFromCameraMemory(buffer, 6, ImageFormat.IMAGE_10_BIT));
            }
        }

        [Fact]
        public void RegisterWindowWritesAndReadsTheSameBytesAsDecimalHexAndAscii()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            try
            {
                using (ui_camera_register window = new ui_camera_register((CameraBase*)camera, null))
                {
                    System.Windows.Forms.Control write = window.Controls["m_gpWrite"];
                    System.Windows.Forms.Control read = window.Controls["m_gpRead"];
                    System.Windows.Forms.ComboBox writeType = (System.Windows.Forms.ComboBox)write.Controls["m_cbWriteDataType"];
                    System.Windows.Forms.ComboBox readType = (System.Windows.Forms.ComboBox)read.Controls["m_cbReadDataType"];
                    System.Windows.Forms.Button writeButton = (System.Windows.Forms.Button)write.Controls["m_btnWrite"];
                    System.Windows.Forms.Button readButton = (System.Windows.Forms.Button)read.Controls["m_btnRead"];
                    window.Show();
                    // Data type indices follow the test's name: 0 decimal, 1 hex, 2 ASCII.
                    Action<int, string> Write = (type, data) =>
                    {
                        writeType.SelectedIndex = type;
                        write.Controls["m_tbWriteData"].Text = data;
                        writeButton.PerformClick();
                    };
                    Func<int, string, string> Read = (type, bytes) =>
                    {
                        readType.SelectedIndex = type;
                        read.Controls["m_tbReadBytes"].Text = bytes;
                        readButton.PerformClick();
                        return read.Controls["m_tbReadData"].Text;
                    };
                    // Both addresses are hex, one in capitals and one in lower case, and they name
                    // the same register.
                    write.Controls["m_tbWriteAddress"].Text = "3A00";
                    read.Controls["m_tbReadAddress"].Text = "3a00";

                    // ASCII ABCD stores bytes 0x41 0x42 0x43 0x44 in that order; read as 4 bytes
                    // they form 0x44434241, shown as 44434241 in hex and 1145258561 in decimal, so
                    // the value is taken lowest byte first.
                    Write(2, "ABCD");
                    Assert.Equal("44434241", Read(1, "4"));
                    Assert.Equal("1145258561", Read(0, "4"));
                    // Hex 4142 is the value 0x4142, stored low byte first as 0x42 0x41, which
                    // reads back as the characters B and A.
                    Write(1, "4142");
                    Assert.Equal("BA", Read(2, "2"));
                    // Decimal 16961 is 0x4241 (66 x 256 + 65), so a 2-byte hex read shows 4241.
                    Write(0, "16961");
                    Assert.Equal("4241", Read(1, "2"));
                    // A decimal beyond 32 bits is not written.
                    Write(0, "4294967296");
                    // 4294967296 is 2 to the power 32; the 4-byte read still gives 16961, the
                    // previous value.
                    Assert.Equal("16961", Read(0, "4"));
                }
            }
            finally
            {
                Module1.DestroyCamera((CameraBase*)camera);
            }
        }

        [Fact]
        public void IpWindowSuggestsAnAddressOnTheAdaptersNetworkAndRefusesAnInvalidOne()
        {
            CamSystem* system = Module1.CreateCamSystem(null);
            try
            {
                List<ConnectionData> found = new List<ConnectionData>();
                Module1.SearchCrCameras(system, found);
                // The starting address is kept so that it can be put back at the end.
                string before = GigE(found[0]).Ip();
                string newIp;
                using (ui_camera_ip_configuration window = new ui_camera_ip_configuration(found[0]))
                {
                    System.Windows.Forms.Control camera = window.Controls["m_gpCamera"];
                    System.Windows.Forms.Control address = camera.Controls["m_ipv4New"];
                    window.Show();
                    Assert.Equal(before, camera.Controls["m_ipv4Current"].Text);
                    // The suggested address takes the adapter's network part and keeps the
                    // camera's last number.
                    Assert.Equal("192.168.100." + before.Split('.')[3], address.Text);

                    // An octet of 256 is not accepted, and the field goes back to the suggestion.
                    address.Text = "192.168.100.256";
                    Assert.Equal("192.168.100." + before.Split('.')[3], address.Text);
                    address.Text = "192.168.100.45";
                    ((System.Windows.Forms.Button)window.Controls["m_btnApply"]).PerformClick();
                    // Apply closes the window with OK; GetNewIP only returns the address entered,
                    // and the test applies it itself through SetCameraIpAddress.
                    Assert.Equal(System.Windows.Forms.DialogResult.OK, window.DialogResult);
                    newIp = window.GetNewIP();
                }
                Assert.Equal(0, Module1.SetCameraIpAddress(system, found[0], newIp));
                List<ConnectionData> again = new List<ConnectionData>();
                Module1.SearchCrCameras(system, again);
                Assert.Equal("192.168.100.45", GigE(again[0]).Ip());
                // Restores the starting address, so the next search sees the camera unchanged.
                Module1.SetCameraIpAddress(system, again[0], before);
            }
            finally
            {
                Module1.DestroyCamSystem(system);
            }
        }

        [Fact]
        public void ConnectingACameraFillsItsCapabilitiesAndMinimumFirmwareFromTheDevice()
        {
            CameraBase* sprinter = (CameraBase*)Module1.CreateCamera1900("");
            // The Sprinter comes from CreateCamera1900 and the CR from CreateCameraBase, both with
            // an empty name.
            CameraBase* cr = Module1.CreateCameraBase("");
            try
            {
                Assert.Equal(0, Module1.ConnectCamera(sprinter));
                // A second connect on a camera that is already connected also returns 0.
                Assert.Equal(0, Module1.ConnectCamera(sprinter));
                // Connecting fills the capability lists from the device, and the order matters
                // here: gains x1, x2, x4, then 8-bit before 10-bit.
                Assert.Equal(new[] { Gain.GAIN_X1, Gain.GAIN_X2, Gain.GAIN_X4 }, Module1.getGainList(sprinter).ToArray());
                Assert.Equal(new[] { SensorFormat.SENSOR_8_BIT, SensorFormat.SENSOR_10_BIT }, Module1.getSensorFormatList(sprinter).ToArray());
                Assert.Contains(TriggerMode.TRIGGER_AUTO, Module1.getIOTriggerModeList(sprinter));
                Assert.Contains(AcquisitionMode.ACQ_MODE_MULTI_SEQUENCE, Module1.getAcquisitionModeList(sprinter));
                Assert.Equal(1920, Module1.getResolutionList(sprinter)[0].x);
                Assert.True(Module1.isPageable(sprinter));
                string minimum = null, current = null;
                // After a connect the minimum is 1.2.0, taken from the device; nothing was written
                // into the camera here.
                Assert.False(Module1.IsExpansionFirmwareCurrent((Camera1900*)sprinter, ref minimum, ref current));
                Assert.Equal("1.2.0", minimum);

                // The CR camera streams but has no SSD, no auto trigger and one sequence only.
                Assert.Equal(0, Module1.ConnectCamera(cr));
                Assert.True(Module1.isStreamable(cr));
                Assert.False(Module1.isPageable(cr));
                Assert.DoesNotContain(TriggerMode.TRIGGER_AUTO, Module1.getIOTriggerModeList(cr));
                Assert.Equal(new[] { AcquisitionMode.ACQ_MODE_SINGLE_SEQUENCE }, Module1.getAcquisitionModeList(cr).ToArray());

                SimulatedDevices.Selected = false;
                // The already connected Sprinter fails with -1 once simulation is off, so every
                // connect checks the selection again.
                Assert.Equal(-1, Module1.ConnectCamera(sprinter));
            }
            finally
            {
                Module1.DestroyCamera(sprinter);
                Module1.DestroyCamera(cr);
            }
        }
    }
}
