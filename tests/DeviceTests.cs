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
    /// switches on. The tests that change the setting run one after the other.
    /// </summary>
    [Collection("SimulatedDevices")]
    public unsafe class DeviceTests : IDisposable
    {
        private readonly string m_setting;

        public DeviceTests()
        {
            m_setting = Environment.GetEnvironmentVariable(SimulatedDevices.Setting);
            Environment.SetEnvironmentVariable(SimulatedDevices.Setting, "1");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(SimulatedDevices.Setting, m_setting);
        }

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
                Assert.Equal(0, Module1.SearchCameras(system, null, cameras));
                Assert.Equal(0, Module1.SearchDrives(system, null));
                uint drives = 0;
                Module1.GetDriveCount(system, ref drives);

                Assert.Equal(2, cameras.Count);
                Assert.Contains(cameras, c => c.CameraSeries() == CameraSeries.CS_18XX);
                Assert.Contains(cameras, c => c.CameraSeries() == CameraSeries.CS_19XX);
                Assert.Equal(1u, drives);

                Environment.SetEnvironmentVariable(SimulatedDevices.Setting, null);
                cameras.Clear();
                Module1.SearchCameras(system, null, cameras);
                Module1.SearchDrives(system, null);
                Module1.GetDriveCount(system, ref drives);
                Assert.Empty(cameras);
                Assert.Equal(0u, drives);
            }
            finally
            {
                Module1.DestroyCamSystem(system);
                SSD1900.Destroy();
            }
        }

        [Fact]
        public void IpAddressSetForACrCameraIsTheOneTheNextSearchReports()
        {
            CamSystem* system = Module1.CreateCamSystem(null);
            try
            {
                List<ConnectionData> found = new List<ConnectionData>();
                Module1.SearchCrCameras(system, found);
                string before = GigE(found[0]).Ip();
                Assert.Equal(0, Module1.SetCameraIpAddress(system, found[0], "192.168.100.77"));

                List<ConnectionData> again = new List<ConnectionData>();
                Module1.SearchCrCameras(system, again);
                Assert.Equal("192.168.100.77", GigE(again[0]).Ip());
                Module1.SetCameraIpAddress(system, again[0], before);
            }
            finally
            {
                Module1.DestroyCamSystem(system);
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
                wanted.Ip("192.168.100");
                Assert.Equal(-1, Module1.byj(camera, wanted));
                wanted.Ip("192.168.100.79");
                Assert.Equal(0, Module1.byj(camera, wanted));
                Interface.IInterface read = new Interface.GigE();
                Module1.byk(camera, ref read);
                Assert.Equal("192.168.100.79", ((Interface.GigE)read).Ip());

                List<ConnectionData> again = new List<ConnectionData>();
                Module1.SearchSprinterCameras(system, again);
                Assert.Equal("192.168.100.79", GigE(again[0]).Ip());
                wanted.Ip(GigE(found[0]).Ip());
                Module1.byj(camera, wanted);
            }
            finally
            {
                Module1.DestroyCamera((CameraBase*)camera);
                Module1.DestroyCamSystem(system);
            }
        }

        [Fact]
        public void RegisterWrittenIsReadBackAsNumberAndAsText()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            std.bm* text = (std.bm*)Module1.@new(24u);
            std.bm* read = (std.bm*)Module1.@new(24u);
            try
            {
                Assert.Equal(0, Module1.WriteRegister(camera, 0x1000, 0x12345678));
                int value = 0;
                Assert.Equal(0, Module1.ReadRegister(camera, 0x1000, &value, 4));
                Assert.Equal(0x12345678, value);
                Module1.ReadRegister(camera, 0x1000, &value, 2);
                Assert.Equal(0x5678, value);

                Module1.buq("SPRINTER", text);
                Assert.Equal(0, Module1.WriteRegister(camera, 0x2000, text));
                Assert.Equal(0, Module1.ReadRegister(camera, 0x2000, read, 16));
                Assert.Equal(8, *(int*)((byte*)read + 16));
                Assert.Equal("SPRINTER", new string((sbyte*)read, 0, 8));

                Environment.SetEnvironmentVariable(SimulatedDevices.Setting, null);
                Assert.Equal(-1, Module1.ReadRegister(camera, 0x1000, &value, 4));
            }
            finally
            {
                Module1.blg(read, true, 0u);
                Module1.DestroyCamera((CameraBase*)camera);
            }
        }

        [Fact]
        public void DriveHandsOutSequenceHeadersDescriptionsAndDifferingFrames()
        {
            SSD1900 drive = SSD1900.GetInstance();
            try
            {
                Assert.Equal(1, drive.SearchDrive());
                Assert.Equal(0, drive.Initialize(0));
                SequenceHeader header = new SequenceHeader();
                Assert.Equal(0, drive.GetSequenceHeader(1, header));
                Assert.Equal(0, drive.SetCurrentSeq(1));
                byte[] first = new byte[header.resolution_x * header.resolution_y];
                byte[] second = new byte[first.Length];
                ulong time1 = 0, time2 = 0;
                fixed (byte* buffer = first)
                    Assert.Equal(0, drive.GetFrame(0, ref time1, buffer));
                fixed (byte* buffer = second)
                    Assert.Equal(0, drive.GetFrame(1, ref time2, buffer));
                fixed (byte* buffer = second)
                    Assert.Equal(-1, drive.GetFrame(header.frames, ref time2, buffer));

                Assert.NotEqual(first, second);
                Assert.True(time2 > time1);
                Assert.Equal(0, drive.EditDescription("crash test"));
                string description = null;
                drive.SetCurrentSeq(0);
                drive.SetCurrentSeq(1);
                drive.GetDescription(ref description);
                Assert.Equal("crash test", description);
                Assert.Equal(-1, drive.SetCurrentSeq(drive.GetSequenceNumber()));
            }
            finally
            {
                SSD1900.Destroy();
            }
        }

        [Fact]
        public void CommandWindowSendsTheCommandAndShowsTheCamerasAnswer()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            try
            {
                using (ui_camera_command window = new ui_camera_command((CameraBase*)camera, null))
                {
                    System.Windows.Forms.TextBox command = (System.Windows.Forms.TextBox)window.Controls["m_txbCommand"];
                    System.Windows.Forms.TextBox answer = (System.Windows.Forms.TextBox)window.Controls["m_txbAnswer"];
                    System.Windows.Forms.Button send = (System.Windows.Forms.Button)window.Controls["m_btnSendCMD"];
                    window.Show();
                    command.Text = "EXPOSURE=250";
                    send.PerformClick();
                    Assert.Equal("OK", answer.Text);
                    command.Text = "exposure?";
                    send.PerformClick();
                    Assert.Equal("250", answer.Text);

                    Environment.SetEnvironmentVariable(SimulatedDevices.Setting, null);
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
                Assert.True(Module1.OpenCore(core));
                using (ui_discovery window = new ui_discovery(core))
                {
                    System.Windows.Forms.Control status = window.Controls["groupBoxFramegrabberStatus"];
                    System.Windows.Forms.ComboBox discovery = (System.Windows.Forms.ComboBox)window.Controls["comboBoxDiscoveryControl"];
                    Assert.Equal("Automatic", status.Controls["textBoxDiscoveryStatus"].Text);
                    Assert.Equal("Connected", status.Controls["textBoxLink4"].Text);

                    discovery.SelectedItem = "2 Links";
                    Assert.Equal("2 Links", status.Controls["textBoxDiscoveryStatus"].Text);
                    Assert.Equal("Connected", status.Controls["textBoxLink2"].Text);
                    Assert.Equal("Not connected", status.Controls["textBoxLink3"].Text);
                    Assert.Equal("6.25 Gbps", status.Controls["textBoxBitrateStatus"].Text);
                    discovery.SelectedItem = "Automatic";
                }
                Module1.ReleaseCore(core);
                using (ui_discovery window = new ui_discovery(core))
                    Assert.Equal("n/a", window.Controls["groupBoxFramegrabberStatus"].Controls["textBoxLink1"].Text);
            }
            finally
            {
                Module1.DisposeCore(core, 1u);
            }
        }
    }
}
