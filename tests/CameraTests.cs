/*
 * Tests that drive the camera tab (ui_camera) the way a user does, against the simulated Sprinter
 * camera, and then check the results through the project on disk, the loaded footage and
 * CameraControl. xUnit builds a new instance for each [Fact]. The constructor gives every test its
 * own temporary folder, a camera system and a current project, and Dispose undoes all three. The
 * helpers reach the forms' private controls by reflection: Field finds a control, and Click, Set
 * and Choose act on it. Pump runs the message loop until a condition holds. Each test creates its
 * own Camera1900 and destroys it at the end, after the tab is disposed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Velsalor.Device.Camera;
using Velsalor.Project;
using Xunit;

namespace Velsalor.Tests
{
    /// <summary>
    /// Disposable so that xUnit calls Dispose after each test and each test's folder and current
    /// project are removed again.
    /// </summary>
    public unsafe class CameraTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format is 32 hex digits with no hyphens, so repeated or parallel runs
        /// never share a folder. Saved footage and setups land under this folder, for example in
        /// its Footages subfolder.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "velsalor-camera-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The camera system that the tabs, the main window, the FPN calls and the sync group calls
        /// are all given; it is created once in the constructor.
        /// </summary>
        private readonly CamSystem* m_system;
        private readonly Project.Project m_project;

        /// <summary>
        /// The order matters. The simulated devices are reset before CreateCamSystem, so every test
        /// starts from their first state. The project gets its name and path before
        /// MakeProjectCurrent, so saves go into m_folder.
        /// </summary>
        public CameraTests()
        {
            // The camera objects reach the simulated Sprinter camera, as it is when the program starts.
            SimulatedDevices.Selected = true;
            SimulatedDevices.Reset();
            Directory.CreateDirectory(m_folder);
            m_system = Module1.CreateCamSystem(null);
            m_project = new Project.Project();
            m_project.Name("cam");
            m_project.Path(m_folder);
            Module1.MakeProjectCurrent(m_system, m_project);
        }

        /// <summary>
        /// Detaches the project before the folder under it is deleted, then clears the Selected
        /// flag that the constructor set. The folder is deleted only when it exists.
        /// </summary>
        public void Dispose()
        {
            Module1.MakeProjectCurrent(m_system, null);
            if (Directory.Exists(m_folder))
                Directory.Delete(m_folder, true);
            SimulatedDevices.Selected = null;
        }

        /// <summary>
        /// Reads a private instance field of the form's runtime type. A misspelt name makes
        /// GetField return null, so the test fails with a NullReferenceException. A wrong T fails
        /// the cast. Private fields declared on a base class are not found this way.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// PerformClick raises the DevExpress bar item's click handlers, as a press on the ribbon
        /// button would.
        /// </summary>
        private static void Click(object form, string button)
        {
            Field<BarItem>(form, button).PerformClick();
        }

        /// <summary>Types into a settings panel box and presses its Set button, as the user does.</summary>
        private static void Set(ui_camera tab, string box, string value, string button)
        {
            ui_camera_setup setup = Field<ui_camera_setup>(tab, "m_uiCameraSetup");
            Field<TextBox>(setup, box).Text = value;
            Button set = Field<Button>(setup, button);
            // Button.PerformClick does nothing unless CanSelect holds. The button is enabled by
            // hand and CanSelect is asserted, so a hidden button fails the test instead of the
            // click being skipped silently.
            set.Enabled = true;
            Assert.True(set.CanSelect);
            set.PerformClick();
        }

        /// <summary>
        /// Polls done every 5 ms and pumps Windows messages with DoEvents in between, so that
        /// timers and work queued to the UI thread can run. It gives up after 10,000 ms of
        /// TickCount. The int subtraction stays correct across TickCount wrapping. The last assert
        /// turns a timeout into a failure.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            int start = Environment.TickCount;
            while (!done() && Environment.TickCount - start < 10000)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            Assert.True(done());
        }

        /// <summary>
        /// The camera is passed as its CameraBase pointer together with the test's system. Show
        /// creates the form's handle and controls, which the clicks and the message pumping depend
        /// on.
        /// </summary>
        private ui_camera NewTab(Camera1900* camera, bool sync_group)
        {
            ui_camera tab = new ui_camera((CameraBase*)camera, m_system, sync_group, null);
            tab.Show();
            return tab;
        }

        /// <summary>
        /// Reads image 0 into a buffer of size bytes, which is one byte per pixel for the 8-bit
        /// frames used here. The buffer is pinned with fixed for the pointer call, and the footage
        /// is closed before the bytes are returned.
        /// </summary>
        private static byte[] Frame(Footage footage, int size)
        {
            byte[] frame = new byte[size];
            ulong time;
            fixed (byte* p = frame)
                Assert.True(footage.GetImage(0, (sbyte*)p, &time));
            footage.Close();
            return frame;
        }

        /// <summary>
        /// The usual recording sequence: set the frame count, press Start and then Trigger, and
        /// wait until the recording has finished and the tab is back at image 0.
        /// </summary>
        private static void Record(ui_camera tab, int frames)
        {
            Set(tab, "m_tbFramesToAcquire", frames.ToString(), "m_btnSetFramesToAcquire");
            Click(tab, "m_rbtnRecordStart");
            Click(tab, "m_rbtnRecordTrigger");
            Pump(() => tab.RecordingFinished() && tab.CurrentImageNo() == 0);
        }

        /// <summary>
        /// Records 12 frames at 320 x 240 and saves them as "run" with a description. The result is
        /// then checked through a second Project loaded from disk, not through the one in memory.
        /// </summary>
        [Fact]
        public void FramesRecordedAndSavedGiveAFootageOfThoseFramesAtTheCameraSize()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                Set(tab, "m_tbImageWidth", "320", "m_btnSetSize");
                Set(tab, "m_tbImageHeight", "240", "m_btnSetSize");
                Set(tab, "m_tbFramesToAcquire", "12", "m_btnSetFramesToAcquire");

                Click(tab, "m_rbtnRecordStart");
                Click(tab, "m_rbtnRecordTrigger");
                Pump(() => tab.RecordingFinished() && tab.CurrentImageNo() == 0);

                Assert.True(tab.SaveFootageToProject("run", "first run"));
            }
            // A fresh Project with the same name and path, so Load reads only what the save wrote
            // to the folder.
            Project.Project loaded = new Project.Project();
            loaded.Name("cam");
            loaded.Path(m_folder);
            Assert.Equal(LoadProjectResult.OK, loaded.Load());
            Assert.Equal(1, loaded.GetNumberOfFootage());
            Footage footage = loaded.GetFootageGroup(0)[0];
            Assert.Equal("run", footage.Name());
            Assert.Equal(12u, footage.NumberOfImages());
            Assert.Equal(320, footage.ResolutionX());
            Assert.Equal(240, footage.ResolutionY());
            Assert.Equal((int)SensorFormat.SENSOR_8_BIT, footage.BitsPerPixel());
            Assert.Equal("first run", footage.Description());
            // 320 x 240 = 76,800 bytes per frame, one byte per pixel for SENSOR_8_BIT.
            byte[] first = new byte[320 * 240], last = new byte[320 * 240];
            ulong t0, t11;
            fixed (byte* p = first)
                Assert.True(footage.GetImage(0, (sbyte*)p, &t0));
            fixed (byte* p = last)
                Assert.True(footage.GetImage(11, (sbyte*)p, &t11));
            // Differing pixels and a later time for image 11 than for image 0 show that the frames
            // are separate captures, not one frame repeated.
            Assert.NotEqual(first, last);
            Assert.True(t11 > t0);
            footage.Close();
            Module1.DestroyCamera((CameraBase*)camera);
        }

        /// <summary>
        /// Saves a setup named "fast", changes the camera afterwards, and loads the setup back from
        /// disk to show that the load restores the camera and the panel.
        /// </summary>
        [Fact]
        public void CameraSetupSavedFromTheCameraIsLoadedBackIntoIt()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                Set(tab, "m_tbImageWidth", "640", "m_btnSetSize");
                Set(tab, "m_tbImageHeight", "480", "m_btnSetSize");
                Set(tab, "m_tbFrameRate", "2000", "m_btnSetFramerate");
                Set(tab, "m_tbExposureTime", "300", "m_btnSetExposureTime");
                Set(tab, "m_tbFramesToAcquire", "200", "m_btnSetFramesToAcquire");
                ui_camera_setup setup = Field<ui_camera_setup>(tab, "m_uiCameraSetup");
                // The trigger trackbar is set directly; its maximum position is 199 of the 200
                // frames.
                Field<DevExpress.XtraEditors.TrackBarControl>(setup, "m_trackBarTriggerPosition").Value = 199;
                Assert.True(tab.CameraSetupSave("fast"));

                Set(tab, "m_tbFrameRate", "500", "m_btnSetFramerate");
                Set(tab, "m_tbExposureTime", "1500", "m_btnSetExposureTime");
                Set(tab, "m_tbFramesToAcquire", "100", "m_btnSetFramesToAcquire");
                // Confirms that the new frame rate reached the camera, so the later 2000 can only
                // come from the loaded setup.
                Assert.Equal(500, CameraControl.GetFrameRate((CameraBase*)camera));

                Project.Project loaded = new Project.Project();
                loaded.Name("cam");
                loaded.Path(m_folder);
                Assert.Equal(LoadProjectResult.OK, loaded.Load());
                // The setup comes from a project loaded from disk, not from the one that saved it.
                tab.CameraSetupLoad(loaded.GetCameraSetup("fast"));

                Assert.Equal(2000, CameraControl.GetFrameRate((CameraBase*)camera));
                Assert.Equal(300, CameraControl.GetExposure((CameraBase*)camera));
                Assert.Equal(200, CameraControl.GetFramesToAcquire((CameraBase*)camera));
                Assert.Equal(199, CameraControl.GetTriggerPosition((CameraBase*)camera));
                // The panel's text boxes must show the loaded values as well as the camera holding
                // them.
                Assert.Equal("199", Field<TextBox>(setup, "m_tbTriggerPosition").Text);
                Assert.Equal("2000", Field<TextBox>(setup, "m_tbFrameRate").Text);
                Assert.Equal("640", Field<TextBox>(setup, "m_tbImageWidth").Text);

                // The project explorer's detail pane shows the setup's name and its model apart.
                loaded.GetCameraSetup("fast").Model((int)CameraModel.MODEL_SPRINTER_FHD);
                // The model is changed on the loaded setup only. The detail pane must then show
                // the setup's name and the enum name of its model in two separate labels.
                using (ui_projectexplorer_detail_camera_setup detail = new ui_projectexplorer_detail_camera_setup(loaded.GetCameraSetup("fast"), null))
                {
                    Assert.Equal("fast", Field<Label>(detail, "m_lbNameData").Text);
                    Assert.Equal("MODEL_SPRINTER_FHD", Field<Label>(detail, "m_lbModelData").Text);
                }
            }
            Module1.DestroyCamera((CameraBase*)camera);
        }
        [Fact]
        public void LiveViewShowsTheCamerasFramesAtItsSize()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                Set(tab, "m_tbImageWidth", "128", "m_btnSetSize");
                Set(tab, "m_tbImageHeight", "64", "m_btnSetSize");
                Click(tab, "m_rbtnLivePlay");
                // Waits for at least three live frames and for a bitmap in the live view.
                Pump(() => tab.LiveFramesShown() >= 3 && Field<ui_image_view>(tab, "m_uiImageViewLive").ShownBitmap() != null);
                Click(tab, "m_rbtnLiveStop");
                // Stopping live mode must take effect at once, without pumping.
                Assert.False(tab.IsLive());
                // Markers a sync group passes on to a tab without a recorded range are let go.
                tab.SetMarkerSetIn(3);
                tab.SetMarkerSetOut(5);
                // Nothing was recorded, so no range exists for the markers to set.
                Assert.Null(tab.GetCurrentFootageRange());
                // The bitmap shown last stays in the view after the stop and has the camera's 128
                // x 64 size.
                System.Drawing.Bitmap shown = Field<ui_image_view>(tab, "m_uiImageViewLive").ShownBitmap();
                Assert.Equal(128, shown.Width);
                Assert.Equal(64, shown.Height);
            }
            Module1.DestroyCamera((CameraBase*)camera);
        }

        [Fact]
        public void FitFitsTheMemoryViewAlsoAfterTheLiveViewWasFitted()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                Set(tab, "m_tbImageWidth", "64", "m_btnSetSize");
                Set(tab, "m_tbImageHeight", "48", "m_btnSetSize");
                // Fit is pressed before anything is recorded, while only the live view has an
                // image.
                Click(tab, "m_rbtnZoomFit");
                Record(tab, 2);
                ui_image_view memory = Field<ui_image_view>(tab, "m_uiImageViewMemory");
                // The memory view starts at 100 after recording, so the fit pressed earlier did
                // not reach it. Pressing fit again must change its zoom.
                Assert.Equal(100.0, memory.ZoomFactor());
                Click(tab, "m_rbtnZoomFit");
                Assert.NotEqual(100.0, memory.ZoomFactor());
            }
            Module1.DestroyCamera((CameraBase*)camera);
        }

        [Fact]
        public void SprinterTabLiveFramesComeThroughTheGrabberOpenedWithTheChosenConfigFile()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            string[] listed = null;
            uint created = 0;
            // The test creates its own board handle, which it uses below to read the source depth
            // and to take and release a buffer.
            Assert.Equal(eStat.PHX_OK, Module1.PHX_Create(&created));
            uint board = created;
            // Room for one image buffer descriptor that PHX_StreamRead fills in and later gets
            // back for the release.
            stImageBuff* buffer = stackalloc stImageBuff[1];
            using (ui_main main = new ui_main(m_system, null))
            {
                main.Show();
                ui_camera tab;
                // Answers the config file dialog with the 8-bit file and copies the offered items
                // into listed. Disposing the answer after the tab has opened stops it from
                // answering later dialogs.
                using (Ui.AnswerConfigFileDialog("Sprinter-2 8-bit.pcf", items => listed = items))
                    tab = (ui_camera)main.OpenCameraTab((CameraBase*)camera);
                // The expected order of the offer: the two .pcf files, then "Default".
                Assert.Equal(new[] { "Sprinter-2 10-bit.pcf", "Sprinter-2 8-bit.pcf", "Default" }, listed);
                int depth = 0;
                // A depth of 8 shows that the chosen 8-bit file configured the board.
                Module1.PHX_ParameterGet(board, etParam.CAM_SRC_DEPTH, &depth);
                Assert.Equal(8, depth);

                ui_image_view view = Field<ui_image_view>(tab, "m_uiImageViewLive");
                Click(tab, "m_rbtnLivePlay");
                Pump(() => tab.LiveFramesShown() >= 3);
                // First waits until the view's image number moves, so the view is known to advance
                // before the buffer is taken.
                long shown = view.ImageNumber();
                Pump(() => view.ImageNumber() > shown);
                // While the board's buffer is held here, the grabber, and so the live view, has no new frame.
                bool taken = false;
                // The lambda sets taken once PHX_BUFFER_GET returns PHX_OK. After that it
                // short-circuits, so the buffer is taken only once while Pump keeps calling.
                Pump(() => taken || (taken = Module1.PHX_StreamRead(board, etAcq.PHX_BUFFER_GET, buffer) == eStat.PHX_OK));
                // The tab goes on counting live frames. After three more, the image number is
                // recorded, and after three further frames it must not have moved while the buffer
                // is held.
                long held = tab.LiveFramesShown();
                Pump(() => tab.LiveFramesShown() >= held + 3);
                shown = view.ImageNumber();
                Pump(() => tab.LiveFramesShown() >= held + 6);
                Assert.Equal(shown, view.ImageNumber());
                // Giving the buffer back must let the view's image number advance again.
                Module1.PHX_StreamRead(board, etAcq.PHX_BUFFER_RELEASE, buffer);
                Pump(() => view.ImageNumber() > shown);

                // The board streams to one grabber, the tab's goes on; closing the window with the tab releases it for another.
                using (Ui.AnswerConfigFileDialog("Default", null))
                    Assert.True(Module1.OpenFrameGrabber((CameraBase*)camera) == null);
                // The tab's view must keep advancing past the refused second open; it is checked
                // for more than 10 new images.
                shown = view.ImageNumber();
                Pump(() => view.ImageNumber() > shown + 10);
                main.Close();
            }
            // With the window and its tab closed, a new grabber opens and is released at once.
            using (Ui.AnswerConfigFileDialog("Default", null))
            {
                Velsalor.Device.FrameGrabberAS* grabber = Module1.OpenFrameGrabber((CameraBase*)camera);
                Assert.True(grabber != null);
                Module1.ReleaseFrameGrabber(grabber);
            }
            Module1.DestroyCamera((CameraBase*)camera);
        }

        [Fact]
        public void ASprinterTabClosedByItsTabCloseGlyphReleasesTheGrabberAndOpensAgainWithLiveFrames()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_main main = new ui_main(m_system, null))
            {
                main.Show();
                TabControl tabs = main.Controls.OfType<TabControl>().Single();
                // Two rounds. The second one shows that the tab closed by its glyph can be opened
                // again and still gets live frames.
                for (int open = 0; open < 2; open++)
                {
                    ui_camera tab;
                    using (Ui.AnswerConfigFileDialog("Default", null))
                        tab = (ui_camera)main.OpenCameraTab((CameraBase*)camera);
                    Click(tab, "m_rbtnLivePlay");
                    Pump(() => tab.LiveFramesShown() >= 3);

                    // The user clicks the close glyph at the right of the tab.
                    Rectangle header = tabs.GetTabRect(0);
                    // OnMouseUp is protected, so it is invoked by reflection to deliver a
                    // left-button release to the tab strip.
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabs, new object[] { new MouseEventArgs(MouseButtons.Left, 1, header.Right - 10, header.Top + header.Height / 2, 0) });
                    // Waits until the tab page is gone and the tab form is disposed.
                    Pump(() => tabs.TabCount == 0 && tab.IsDisposed);
                }
                main.Close();
            }
            Module1.DestroyCamera((CameraBase*)camera);
        }

        [Fact]
        public void OnlyTheRangeBetweenSetInAndSetOutIsSavedAndStepsWrapInsideIt()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                Set(tab, "m_tbImageWidth", "64", "m_btnSetSize");
                Set(tab, "m_tbImageHeight", "48", "m_btnSetSize");
                // Marks images 3 and 7 of a 20-frame recording as the range.
                Record(tab, 20);
                tab.SelectImage(3, false);
                Click(tab, "m_rbtnFootageSetIn");
                tab.SelectImage(7, false);
                Click(tab, "m_rbtnFootageSetOut");
                // Next from 7, the set-out, wraps to the set-in, 3. Previous from 3 wraps back to
                // 7.
                Click(tab, "m_rbtnPlaybackNextImage");
                Assert.Equal(3, tab.CurrentImageNo());
                Click(tab, "m_rbtnPlaybackPrevImage");
                Assert.Equal(7, tab.CurrentImageNo());
                // A set-in past the set-out is put one before it.
                tab.SetMarkerSetIn(15);
                // 15 is past the set-out 7, so the set-in becomes 7 - 1 = 6.
                Assert.Equal(6, tab.GetCurrentFootageRange().set_in);
                // Puts the set-in back at 3, so images 3 to 7, five in all, are saved.
                tab.SetMarkerSetIn(3);

                Assert.True(tab.SaveFootageToProject("part", ""));
                // A second save under the same name must fail and add nothing.
                Assert.False(tab.SaveFootageToProject("part", "again"));
            }
            // Checked on the in-memory project that the tab saved into.
            Assert.Equal(1, m_project.GetNumberOfFootage());
            Footage footage = m_project.GetFootageGroup(0)[0];
            Assert.Equal(5u, footage.NumberOfImages());
            Assert.Equal(64, footage.ResolutionX());
            Module1.DestroyCamera((CameraBase*)camera);
        }

        [Fact]
        public void RangeWithoutTheTriggerKeepsTheTriggerFrameAndItsTime()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                ui_camera_setup setup = Field<ui_camera_setup>(tab, "m_uiCameraSetup");
                Set(tab, "m_tbImageWidth", "64", "m_btnSetSize");
                Set(tab, "m_tbImageHeight", "48", "m_btnSetSize");
                Set(tab, "m_tbFramesToAcquire", "250", "m_btnSetFramesToAcquire");
                // The trigger position is typed, and focus is moved from its box to another box to
                // commit the value, as leaving the box would.
                Field<TextBox>(setup, "m_tbTriggerPosition").Text = "199";
                Field<TextBox>(setup, "m_tbTriggerPosition").Focus();
                Field<TextBox>(setup, "m_tbFramesToAcquire").Focus();
                Record(tab, 250);
                // The range 50 to 89 lies entirely before the trigger frame 199.
                tab.SetMarkerSetIn(50);
                tab.SetMarkerSetOut(89);
                Assert.True(tab.SaveFootageToProject("before", ""));
            }
            Footage footage = m_project.GetFootageGroup(0)[0];
            // The footage keeps the trigger position relative to its first image: 199 - 50 = 149.
            Assert.Equal(149, footage.TriggerPosition());
            ulong t0;
            byte[] frame = new byte[64 * 48];
            fixed (byte* p = frame)
                Assert.True(footage.GetImage(0, (sbyte*)p, &t0));
            footage.Close();
            // The trigger time is kept as the reference. Image 0 lies 149 frames earlier, and
            // 149000 / 149 = 1000 time units per frame here.
            Assert.Equal(149000UL, footage.TimemarkerReference() - t0);
            Module1.DestroyCamera((CameraBase*)camera);
        }

        [Fact]
        public void AfterASingleSequenceRecordingTheMultiSequenceBoxesStayGreyed()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                ui_camera_setup setup = Field<ui_camera_setup>(tab, "m_uiCameraSetup");
                Record(tab, 2);
                // Both multi-sequence controls must stay disabled after a single-sequence
                // recording.
                Assert.False(Field<ComboBox>(setup, "m_cbNumberOfSequences").Enabled);
                Assert.False(Field<NumericUpDown>(setup, "m_ctrlNumberOfSegments").Enabled);
            }
            Module1.DestroyCamera((CameraBase*)camera);
        }

        [Fact]
        public void WithoutAnOpenProjectNoFootageIsSaved()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                Set(tab, "m_tbImageWidth", "64", "m_btnSetSize");
                Set(tab, "m_tbImageHeight", "48", "m_btnSetSize");
                Record(tab, 4);
                // Detaches the project after recording, so there is data to save but no project to
                // save it into.
                Module1.MakeProjectCurrent(m_system, null);
                Assert.False(tab.SaveFootageToProject("lost", ""));
                Assert.False(tab.CameraSetupSave("lost"));
            }
            Assert.Equal(0, m_project.GetNumberOfFootage());
            // Besides the count, no footage directory may have been created on disk for the
            // refused save.
            Assert.False(Directory.Exists(Path.Combine(m_folder, "Footages", "lost")));
            Module1.DestroyCamera((CameraBase*)camera);
        }

        [Fact]
        public void SettingsAreKeptInsideWhatTheCameraAllowsAndThePanelShowsThem()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                ui_camera_setup setup = Field<ui_camera_setup>(tab, "m_uiCameraSetup");
                Set(tab, "m_tbFrameRate", "100000", "m_btnSetFramerate");
                Set(tab, "m_tbImageWidth", "1280", "m_btnSetSize");
                Set(tab, "m_tbImageHeight", "1024", "m_btnSetSize");
                // 10^9 pixels a second at 1280 x 1024 is 762 frames a second; the exposure follows.
                Assert.Equal("762", Field<TextBox>(setup, "m_tbFrameRate").Text);
                Set(tab, "m_tbExposureTime", "5000", "m_btnSetExposureTime");
                // 5000 is above the frame period at 762 frames a second. 1,000,000 / 762 = 1312.3
                // gives the 1312 shown.
                Assert.Equal("1312", Field<TextBox>(setup, "m_tbExposureTime").Text);

                Set(tab, "m_tbFramesToAcquire", "100", "m_btnSetFramesToAcquire");
                // The trigger position is committed by moving focus away, the same way as in the
                // trigger-time test.
                Field<TextBox>(setup, "m_tbTriggerPosition").Text = "90";
                Field<TextBox>(setup, "m_tbTriggerPosition").Focus();
                Field<TextBox>(setup, "m_tbFramesToAcquire").Focus();
                Assert.Equal(90, CameraControl.GetTriggerPosition((CameraBase*)camera));
                Set(tab, "m_tbFramesToAcquire", "50", "m_btnSetFramesToAcquire");
                // Lowering the frame count to 50 pulls the trigger position from 90 down to 50 - 1
                // = 49, and the panel shows the new value.
                Assert.Equal(49, CameraControl.GetTriggerPosition((CameraBase*)camera));
                Assert.Equal("49", Field<TextBox>(setup, "m_tbTriggerPosition").Text);
            }
            Module1.DestroyCamera((CameraBase*)camera);
        }
        [Fact]
        public void CameraSSDSequenceIsListedDescribedSavedToTheProjectAndDeleted()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                Set(tab, "m_tbImageWidth", "64", "m_btnSetSize");
                Set(tab, "m_tbImageHeight", "48", "m_btnSetSize");
                Record(tab, 10);
                // Images 2 to 5 form the range, four images, which SaveRangeToSSD stores as one
                // camera SSD sequence.
                tab.SetMarkerSetIn(2);
                tab.SetMarkerSetOut(5);
                Assert.True(tab.SaveRangeToSSD());

                // Shows the SSD sequence list, whose control is then read by reflection.
                Click(tab, "m_rbmbtnCameraSSD");
                ui_camera_ssd_sequences list = Field<ui_camera_ssd_sequences>(tab, "m_uiCameraSequencesSSD");
                ListView view = Field<ListView>(list, "m_lvSequencesSSD");
                Assert.Equal(1, view.Items.Count);
                view.Items[0].Selected = true;
                // The double-click handler is private, so it is invoked by reflection with the
                // list view as sender after selecting the first item. It loads the sequence into
                // the tab at image 0 and fills the details with four images.
                list.GetType().GetMethod("m_lvSequencesSSD_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { view, EventArgs.Empty });
                Assert.Equal(0, tab.CurrentImageNo());
                Assert.Equal("4", Field<Label>(list.SequenceDetails(), "m_lbNumberOfImagesData").Text);

                // The description must appear both in the list's second column and in the details
                // box.
                Assert.True(tab.SetSSDSequenceDescription(0, "crash test"));
                Assert.Equal("crash test", Field<ListView>(list, "m_lvSequencesSSD").Items[0].SubItems[1].Text);
                Assert.Equal("crash test", Field<TextBox>(list.SequenceDetails(), "m_tbDescriptionData").Text);

                // Saves the sequence with index 0 to the project and expects a count of one.
                Assert.Equal(1, tab.SaveSSDSequencesToProject(new System.Collections.Generic.List<int> { 0 }, false));
                // Only index 0 exists, so deleting index 1 fails. Deleting index 0 empties both
                // the descriptions and the list.
                Assert.False(tab.DeleteSSDSequences(1));
                Assert.True(tab.DeleteSSDSequences(0));
                Assert.Empty(tab.SSDSequenceDescriptions());
                Assert.Equal(0, Field<ListView>(list, "m_lvSequencesSSD").Items.Count);
            }
            Footage footage = m_project.GetFootageGroup(0)[0];
            // The project footage keeps the four images and the description given on the SSD.
            Assert.Equal(4u, footage.NumberOfImages());
            Assert.Equal("crash test", footage.Description());
            Module1.DestroyCamera((CameraBase*)camera);
        }
        [Fact]
        public void FPNCorrectionIsRecordedThenSwitchedOnAndOff()
        {
            // A camera of its own name, so it has its own FPN file, which the finally block
            // deletes even when an assert fails.
            Camera1900* camera = Module1.CreateCamera1900("FPN-Test");
            // The path from the system uses backslashes, so they are turned into the platform's
            // separator before the file is read or deleted.
            string file = Module1.GetFpnFilePath(m_system, "FPN-Test").Replace('\\', Path.DirectorySeparatorChar);
            try
            {
                using (ui_camera tab = NewTab(camera, false))
                {
                    Set(tab, "m_tbImageWidth", "64", "m_btnSetSize");
                    Set(tab, "m_tbImageHeight", "16", "m_btnSetSize");
                    // Without its file the correction stays off.
                    Click(tab, "m_rbtnCorrectionFPNEnable");
                    Assert.False(tab.IsFPNCorrectionEnabled());

                    Assert.True(tab.RecordFPN(4));
                    // 8 + 64 x 16 x 4 = 4104 bytes, that is 8 bytes plus 4 bytes for each of the
                    // 1024 pixels.
                    Assert.Equal(8 + 64 * 16 * 4, new FileInfo(file).Length);
                    Record(tab, 2);
                    // The same two-frame recording is saved once without correction ("raw") and
                    // once with it ("fpn"), so the two can be compared pixel by pixel.
                    Assert.True(tab.SaveFootageToProject("raw", ""));
                    Click(tab, "m_rbtnCorrectionFPNEnable");
                    Assert.True(tab.IsFPNCorrectionEnabled());
                    Assert.True(tab.SaveFootageToProject("fpn", ""));

                    // Each pixel loses its noise above the average: raw - fpn + average, within 0..255.
                    int[] data = null;
                    int rx = 0, ry = 0, average = 0;
                    Assert.True(Module1.LoadFpnData(m_system, "FPN-Test", ref data, ref rx, ref ry));
                    Velsalor.Imaging.Manipulation.Average(data, ref average);
                    byte[] raw = Frame(m_project.GetFootageGroup(0)[0], 64 * 16);
                    byte[] fixed_ = Frame(m_project.GetFootageGroup(1)[0], 64 * 16);
                    for (int i = 0; i < raw.Length; i++)
                        Assert.Equal(Math.Max(0, Math.Min(255, raw[i] - data[i] + average)), fixed_[i]);
                    // Guards against a correction that changed nothing, which would also pass the
                    // loop when every pixel equals the average.
                    Assert.NotEqual(raw, fixed_);
                    // The same button switches the correction off again.
                    Click(tab, "m_rbtnCorrectionFPNEnable");
                    Assert.False(tab.IsFPNCorrectionEnabled());
                }
            }
            finally
            {
                File.Delete(file);
                Module1.DestroyCamera((CameraBase*)camera);
            }
        }
        [Fact]
        public void PlaybackStepsByTheSpeedAndStopsWhereItIs()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                Set(tab, "m_tbImageWidth", "64", "m_btnSetSize");
                Set(tab, "m_tbImageHeight", "48", "m_btnSetSize");
                Set(tab, "m_tbFrameRate", "1000", "m_btnSetFramerate");
                Record(tab, 100);
                BarEditItem speed = Field<BarEditItem>(tab, "m_reditPlaybackSpeed");

                // 1000 frames a second at speed 1 are shown as 25 images a second, 40 frames apart.
                speed.EditValue = 1.0;
                Click(tab, "m_rbtnPlaybackPlay");
                Pump(() => tab.CurrentImageNo() != 0);
                Click(tab, "m_rbtnPlaybackStop");
                Assert.False(tab.IsPlaying());
                // At 40 frames per step, playback can only stop on a multiple of 40.
                Assert.Equal(0, tab.CurrentImageNo() % 40);

                // At 0.02 (20 a second) every frame is shown; reverse goes back one at a time.
                tab.SelectImage(50, false);
                speed.EditValue = 0.02;
                Click(tab, "m_rbtnPlaybackReverse");
                Pump(() => tab.CurrentImageNo() != 50);
                Click(tab, "m_rbtnPlaybackStop");
                int stopped = tab.CurrentImageNo();
                // Reverse from 50 at one frame per step, stopped after the first move, must land
                // within five frames before 50.
                Assert.InRange(stopped, 45, 49);
                // 120 ms is more than two steps at 20 a second. An unchanged image number shows
                // that playback has really stopped.
                System.Threading.Thread.Sleep(120);
                Assert.Equal(stopped, tab.CurrentImageNo());
            }
            Module1.DestroyCamera((CameraBase*)camera);
        }
        /// <summary>
        /// Selects the item whose ComboBoxItem.Value equals value. When none matches, the selection
        /// stays as it was; when several match, the last one wins. Changing SelectedIndex raises
        /// the combo's selection-changed handlers, which is how the panel passes the choice to the
        /// camera.
        /// </summary>
        private static void Choose(ui_camera_setup setup, string box, int value)
        {
            ComboBox combo = Field<ComboBox>(setup, box);
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (((Velsalor.DotNet.WinForm.ComboBoxItem)combo.Items[i]).Value() == value)
                    combo.SelectedIndex = i;
            }
        }

        [Fact]
        public void TriggerSyncAndGainChosenInThePanelReachTheCamera()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                ui_camera_setup setup = Field<ui_camera_setup>(tab, "m_uiCameraSetup");
                Choose(setup, "m_cbSynchronization", (int)SyncMode.SYNC_EXT);
                Choose(setup, "m_cbGain", (int)Gain.GAIN_X2);
                Choose(setup, "m_cbTriggerSource", (int)TriggerMode.TRIGGER_AUTO);

                SyncMode sync;
                TriggerMode trigger;
                Module1.GetSyncMode(camera, &sync);
                Module1.GetTriggerMode(camera, &trigger);
                Assert.Equal(SyncMode.SYNC_EXT, sync);
                Assert.Equal(TriggerMode.TRIGGER_AUTO, trigger);
                Assert.Equal(Gain.GAIN_X2, CameraControl.GetGain((CameraBase*)camera));
                // With these choices, the image ROI sensitivity control must be enabled.
                Assert.True(Field<NumericUpDown>(setup, "m_ctrlImageROISensitivity").Enabled);

                // The image trigger triggers the recording by itself.
                Set(tab, "m_tbFramesToAcquire", "5", "m_btnSetFramesToAcquire");
                Click(tab, "m_rbtnRecordStart");
                // Only Start is pressed and Trigger is not, yet the recording must still finish.
                Pump(() => tab.RecordingFinished());
            }
            Module1.DestroyCamera((CameraBase*)camera);
        }
        [Fact]
        public void SyncGroupSnapshotReachesEveryCameraOfTheGroup()
        {
            // The configuration is one shared instance, so the four snapshot settings are saved
            // here and restored in the finally block for later tests.
            Configuration.Application config = Configuration.Application.GetInstance();
            string directory = config.SnapshotAutoDirectory(), name = config.SnapshotAutoName();
            int format = config.SnapshotAutoFormat(), next = config.SnapshotAutoNextIncrement();
            CameraBase* first = (CameraBase*)Module1.CreateCamera1900("Cam-A");
            CameraBase* second = (CameraBase*)Module1.CreateCamera1900("Cam-B");
            string folder = Path.Combine(m_folder, "snapshots");
            try
            {
                config.SnapshotAutoDirectory(folder);
                config.SnapshotAutoName("sync");
                config.SnapshotAutoFormat((int)Velsalor.Imaging.ImageFormat.PNG);
                // The counter 7 gives files ending in _0007, and one group snapshot must move it
                // to 8.
                config.SnapshotAutoNextIncrement(7);
                Module1.CreateSyncGroup(m_system, "Pair");
                Module1.GetDeviceSyncGroup(m_system).Add(first);
                Module1.GetDeviceSyncGroup(m_system).Add(second);
                using (ui_main main = new ui_main(m_system, null))
                {
                    main.Show();
                    // The group's tabs open together, each through a SyncGroupHandling worker.
                    main.OpenCameraTabs(first);
                    // FindTabs counts tab pages anywhere in the window, so this waits until both
                    // tabs of the group exist.
                    Pump(() => FindTabs(main) == 2);
                    ui_camera a = (ui_camera)main.OpenCameraTab(first);
                    ui_camera b = (ui_camera)main.OpenCameraTab(second);
                    Assert.True(a.IsPartOfSyncGroup() && b.IsPartOfSyncGroup());
                    // Only the second camera is resized, so its file's 128 x 64 size shows that
                    // the snapshot used that camera's own frame.
                    Set(b, "m_tbImageWidth", "128", "m_btnSetSize");
                    Set(b, "m_tbImageHeight", "64", "m_btnSetSize");

                    // The snapshot is pressed on the first tab only, and a file is expected for
                    // each camera of the group.
                    Click(a, "m_rbtnImageSnapshotAuto");
                    Pump(() => File.Exists(Path.Combine(folder, "sync_Cam-A_0007.png")) && File.Exists(Path.Combine(folder, "sync_Cam-B_0007.png")));
                    main.Close();
                }
                System.Threading.Thread.Sleep(100);
                // Loaded after the window has closed. The using disposes the image, which releases
                // the file before Dispose deletes the folder.
                using (System.Drawing.Image shot = System.Drawing.Image.FromFile(Path.Combine(folder, "sync_Cam-B_0007.png")))
                {
                    Assert.Equal(128, shot.Width);
                    Assert.Equal(64, shot.Height);
                }
                Assert.Equal(8, config.SnapshotAutoNextIncrement());
            }
            finally
            {
                config.SnapshotAutoDirectory(directory);
                config.SnapshotAutoName(name);
                config.SnapshotAutoFormat(format);
                config.SnapshotAutoNextIncrement(next);
                Module1.DeleteSyncGroup(m_system);
                Module1.DestroyCamera(first);
                Module1.DestroyCamera(second);
            }
        }

        [Fact]
        public void HistogramFollowsTheFrameShown()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                Set(tab, "m_tbImageWidth", "64", "m_btnSetSize");
                Set(tab, "m_tbImageHeight", "16", "m_btnSetSize");
                Record(tab, 4);
                Click(tab, "m_rbtnHistogram");
                tab.SelectImage(2, false);
                Assert.True(tab.SaveFootageToProject("shown", ""));
                // Image 2 is selected again after the save, so that the histogram counts belong to
                // frame 2.
                tab.SelectImage(2, false);

                // The expected histogram counts how often each byte value 0 to 255 occurs in the
                // saved frame 2.
                int[] expected = new int[256];
                Footage footage = m_project.GetFootageGroup(0)[0];
                byte[] frame = new byte[64 * 16];
                ulong time;
                fixed (byte* p = frame)
                    Assert.True(footage.GetImage(2, (sbyte*)p, &time));
                footage.Close();
                foreach (byte value in frame)
                    expected[value]++;
                // The mono frame is shown on three equal channels.
                foreach (int[] channel in tab.HistogramCounts())
                    Assert.Equal(expected, channel);

                // With the histogram switched off, selecting image 3 must leave the counts at
                // frame 2's.
                Click(tab, "m_rbtnHistogram");
                tab.SelectImage(3, false);
                Assert.Equal(expected, tab.HistogramCounts()[0]);
            }
            Module1.DestroyCamera((CameraBase*)camera);
        }

        [Fact]
        public void ClosingTheTabStopsTheLiveView()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            // No using here: Close on the shown form must dispose it and stop live mode by itself.
            ui_camera tab = NewTab(camera, false);
            Click(tab, "m_rbtnLivePlay");
            Pump(() => tab.LiveFramesShown() > 0);
            tab.Close();
            Assert.True(tab.IsDisposed);
            Assert.False(tab.IsLive());
            // Besides the tab, the camera itself must be back in the Stop mode.
            Assert.Equal(CameraMode.Stop, CameraControl.GetMode((CameraBase*)camera));
            Module1.DestroyCamera((CameraBase*)camera);
        }

        [Fact]
        public void MultiSequenceRecordingsAreKeptApartAndChosenInTheSequenceBox()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                ui_camera_setup setup = Field<ui_camera_setup>(tab, "m_uiCameraSetup");
                Set(tab, "m_tbImageWidth", "64", "m_btnSetSize");
                Set(tab, "m_tbImageHeight", "16", "m_btnSetSize");
                // Two sequences are chosen. The first recording has 6 frames and the second,
                // started again from the acquisition tab, has 9.
                Choose(setup, "m_cbRecordingMode", (int)AcquisitionMode.ACQ_MODE_MULTI_SEQUENCE);
                Choose(setup, "m_cbNumberOfSequences", 2);
                Record(tab, 6);
                Click(tab, "m_rbmbtnAcquisition");
                Record(tab, 9);

                BarEditItem sequence = Field<BarEditItem>(tab, "m_reditSequenceSelected");
                // After the second recording the sequence box shows sequence 2.
                Assert.Equal(2, sequence.EditValue);
                tab.PlayBackSkipToEnd(false);
                // Skipping to the end gives the last image of each sequence: 8 of 9 frames for
                // sequence 2, and 5 of 6 after switching to sequence 1.
                Assert.Equal(8, tab.CurrentImageNo());
                sequence.EditValue = 1;
                tab.PlayBackSkipToEnd(false);
                Assert.Equal(5, tab.CurrentImageNo());
            }
            Module1.DestroyCamera((CameraBase*)camera);
        }

        [Fact]
        public void ImageProcessingPanelBrightensTheFrameShown()
        {
            Camera1900* camera = Module1.CreateCamera1900("Sprinter-2");
            using (ui_camera tab = NewTab(camera, false))
            {
                Set(tab, "m_tbImageWidth", "64", "m_btnSetSize");
                Set(tab, "m_tbImageHeight", "16", "m_btnSetSize");
                Record(tab, 2);
                ui_image_view view = Field<ui_image_view>(tab, "m_uiImageViewMemory");
                Pump(() => view.ShownBitmap() != null);
                // The red channel of pixel (1, 0) in the memory view before any processing.
                int before = view.ShownBitmap().GetPixel(1, 0).R;

                Click(tab, "m_rbtnImageProcessing");
                ui_image_processing panel = Field<ui_image_processing>(tab, "m_uiImageProcessing");
                // As the user moves the slider.
                Field<DevExpress.XtraEditors.TrackBarControl>(Field<Velsalor.Controls.TrackBar>(panel, "m_trackBarBrightness"), "m_trackBarValue").Value = 50;
                // Brightness 50 must raise the same pixel in the view shown.
                Pump(() => view.ShownBitmap().GetPixel(1, 0).R > before);
            }
            Module1.DestroyCamera((CameraBase*)camera);
        }

        /// <summary>
        /// Sums the tab pages of every TabControl in the control tree, searched recursively from
        /// control.
        /// </summary>
        private static int FindTabs(Control control)
        {
            int count = control is TabControl ? ((TabControl)control).TabPages.Count : 0;
            foreach (Control child in control.Controls)
                count += FindTabs(child);
            return count;
        }
    }
}
