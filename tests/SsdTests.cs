/*
 * UI tests of the tab that shows a drive's sequences. Each test gets a fresh camera system with a
 * saved, opened project and the first drive found while the simulated-device setting is on;
 * Dispose tears all of it down and restores the setting. Modal dialogs and progress windows are
 * answered by WinForms timers that scan the open forms every 10 ms, because the handlers called
 * through reflection block until those windows close. Frames read straight from the drive serve as
 * the expected values for footages saved to the project and for videos exported and decoded again
 * with FFmpeg. Tests that change the shared simulated drive put its sequences, trigger or
 * description back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Velsalor.Drive;
using Xunit;

namespace Velsalor.Tests
{
    public unsafe class SsdTests : IDisposable
    {
        /// <summary>
        /// A new folder per instance; xUnit builds one instance per test, so tests never share
        /// project files.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "velsalor-ssd-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The setting's value before the test, put back in Dispose. A null there removes the
        /// variable again.
        /// </summary>
        private readonly string m_setting;
        private readonly CamSystem* m_system;
        private readonly Project.Project m_project;
        private readonly SSDBase m_drive;

        // A camera system with an open project and the simulated drive, found by the drive search.
        public SsdTests()
        {
            // The setting is switched on before the camera system is created and drives are
            // searched, and its old value is kept for Dispose.
            m_setting = Environment.GetEnvironmentVariable(SimulatedDevices.Setting);
            Environment.SetEnvironmentVariable(SimulatedDevices.Setting, "1");
            m_system = Module1.CreateCamSystem(null);
            m_project = new Project.Project();
            m_project.Name("ssd");
            m_project.Path(m_folder);
            Directory.CreateDirectory(m_folder);
            m_project.Save();
            Module1.OpenProject(m_system, m_project);
            Module1.SearchDrives(m_system, null);
            List<SSDBase> drives = null;
            Module1.GetDrives(m_system, ref drives);
            // Throws if the search found no drive, which fails every test at construction.
            m_drive = drives[0];
        }

        public void Dispose()
        {
            // The camera system is destroyed first, then SSD1900, then the setting is restored.
            // Directory.Delete with true also removes the files that footages and exports wrote.
            Module1.DestroyCamSystem(m_system);
            SSD1900.Destroy();
            Environment.SetEnvironmentVariable(SimulatedDevices.Setting, m_setting);
            if (Directory.Exists(m_folder))
                Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// An empty name picks the first control of type T anywhere below form. Otherwise the named
        /// control is searched recursively and the first match is cast, so a missing name throws
        /// instead of returning null.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control
        {
            if (name.Length == 0)
                return (T)FindOf(form, typeof(T));
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Searches depth-first in pre-order: each child is tested before its own children, so a
        /// control higher or earlier in the tree wins. Returns null when none matches.
        /// </summary>
        private static Control FindOf(Control parent, Type type)
        {
            foreach (Control control in parent.Controls)
            {
                if (type.IsInstanceOfType(control))
                    return control;
                Control found = FindOf(control, type);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Invokes a non-public instance method by name on the target's runtime type; the event
        /// handlers and On… methods are reached this way. A name that is not found makes GetMethod
        /// return null, and the call then throws.
        /// </summary>
        private static void Call(object target, string method, params object[] arguments)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);
        }

        // Answers the title dialog with the title, then keeps pressing Escape in the progress
        // window when cancel is asked for; the timer runs while the tab waits for the save.
        private static Timer Answer(string title, bool cancel)
        {
            // A WinForms timer ticks on the UI thread, so it keeps firing inside the modal loop
            // that the save click enters.
            Timer timer = new Timer { Interval = 10 };
            timer.Tick += delegate
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                {
                    ui_camera_footage_save dialog = form as ui_camera_footage_save;
                    if (dialog != null && dialog.Visible)
                    {
                        dialog.SetTitle(title);
                        Call(Find<Button>(dialog, "m_btnOk"), "OnClick", EventArgs.Empty);
                        return;
                    }
                    // Escape goes to every progress window seen, on every tick, until the caller
                    // disposes the timer after the click handler returns.
                    if (cancel && form is ui_status_progress_ext)
                        Call(form, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Reads one frame straight from the drive as the expected value. The sequence is selected
        /// first, then GetFrame must return 0; the frame's time is dropped.
        /// </summary>
        private byte[] DriveFrame(ulong sequence, ulong frame, int size)
        {
            byte[] pixels = new byte[size];
            ulong time = 0;
            m_drive.SetCurrentSeq(sequence);
            fixed (byte* p = pixels)
                Assert.Equal(0, m_drive.GetFrame(frame, ref time, p));
            return pixels;
        }

        /// <summary>
        /// Allocates one byte per pixel, resX·resY bytes. GetImage takes sbyte*, so the pointer to
        /// the byte buffer is cast.
        /// </summary>
        private static byte[] FootageFrame(Project.Footage footage, uint frame)
        {
            byte[] pixels = new byte[footage.ResolutionX() * footage.ResolutionY()];
            ulong time = 0;
            fixed (byte* p = pixels)
                Assert.True(footage.GetImage(frame, (sbyte*)p, &time));
            return pixels;
        }

        /// <summary>
        /// Looks up a saved footage by name across all groups and their members, where
        /// GetNumberOfFootage is the group count. Returns null if no member has the name.
        /// </summary>
        private Project.Footage Saved(string name)
        {
            for (int i = 0; i < m_project.GetNumberOfFootage(); i++)
            {
                Project.FootageGroup group = m_project.GetFootageGroup(i);
                for (int j = 0; j < group.Count; j++)
                    if (group[j].Name() == name)
                        return group[j];
            }
            return null;
        }

        // Selects the sequences in the tab's list and clicks "Save sequence(s) to project".
        private void SaveSequences(ui_external_ssd tab, string title, bool cancel, params int[] sequences)
        {
            // The selection is cleared first, so only the given zero-based indexes are saved and
            // not the sequence shown.
            ListBox list = Find<ListBox>(tab, "m_lbSequences");
            list.ClearSelected();
            foreach (int sequence in sequences)
                list.SetSelected(sequence, true);
            // The timer must run before the click, because the handler does not return until the
            // dialogs are answered; using stops it afterwards.
            using (Timer timer = Answer(title, cancel))
                Call(tab, "m_tsbtnSSDSequencesSaveToProject_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void FootageSaveDialogTakesOnlyATitleThatCanNameFiles()
        {
            using (ui_camera_footage_save dialog = new ui_camera_footage_save(true))
            {
                Button ok = Find<Button>(dialog, "m_btnOk");
                // With no title entered yet, OK is disabled.
                Assert.False(ok.Enabled);
                // A colon cannot appear in a Windows file name, so this title keeps OK disabled.
                dialog.SetTitle("Run:1");
                Assert.False(ok.Enabled);
                dialog.SetTitle("Run 1");
                Assert.True(ok.Enabled);
                Assert.Equal("Run 1", dialog.GetTitle());
            }
        }

        [Fact]
        public void TabListsTheDrivesSequencesAndShowsTheFirst()
        {
            using (ui_external_ssd tab = new ui_external_ssd(m_system, m_drive, null))
            {
                ListBox list = Find<ListBox>(tab, "m_lbSequences");
                // The list has one entry per drive sequence.
                Assert.Equal((int)m_drive.GetSequenceNumber(), list.Items.Count);
                string description = null;
                m_drive.SetCurrentSeq(1);
                m_drive.GetDescription(ref description);
                // Entries read "n - description" with n one above the zero-based index, so
                // sequence 1 is listed as 2.
                Assert.Equal("2 - " + description, list.Items[1].ToString());
                // The tab opens on sequence 0, and the label shows its 8 frames.
                Assert.Equal("8", Find<Label>(tab, "m_lbNumberOfImagesData").Text);
            }
        }

        [Fact]
        public void SavedSequenceIsAFootageWithTheDrivesFrames()
        {
            uint first = 1, last = 0;
            // The saved sequence's trigger differs from that of the sequence shown.
            SimulatedDevices.Sequence sequence = SimulatedDevices.TheDrive().Sequences[1];
            sequence.TriggerPosition = 5;
            try
            {
                using (ui_external_ssd tab = new ui_external_ssd(m_system, m_drive, null))
                {
                    // The saved event's two values are captured for the checks after the tab is
                    // gone.
                    tab.ExternalSSDSaved += delegate (object sender, uint a, uint b) { first = a; last = b; };
                    SaveSequences(tab, "Run", false, 1);
                }
            }
            finally
            {
                // Puts the simulated drive's trigger back to 2, so later tests see the drive
                // unchanged.
                sequence.TriggerPosition = 2;
            }
            SequenceHeader header = new SequenceHeader();
            m_drive.GetSequenceHeader(1, header);
            // The footage is named after the title with suffix _0 even though drive sequence 1 was
            // saved, so the suffix does not follow the drive's index.
            Project.Footage footage = Saved("Run_0");
            Assert.NotNull(footage);
            Assert.Equal((uint)header.frames, footage.NumberOfImages());
            Assert.Equal(header.resolution_x, footage.ResolutionX());
            // Every saved frame must equal the drive's raw frame byte for byte.
            for (uint frame = 0; frame < header.frames; frame++)
                Assert.Equal(DriveFrame(1, frame, header.resolution_x * header.resolution_y), FootageFrame(footage, frame));
            Assert.Equal(0u, first);
            Assert.Equal(100u, last);
            // The reference time is the simulated time marker at the saved sequence's trigger
            // position 5.
            Assert.Equal(SimulatedDevices.TimeMarker(sequence, 5), footage.TimemarkerReference());
        }

        [Fact]
        public void SavedAndExportedFramesAreCorrectedByTheCamerasFpnData()
        {
            SequenceHeader header = new SequenceHeader();
            m_drive.GetSequenceHeader(0, header);
            // FPN data larger than the sequence: the sequence's window is taken from its middle.
            int columns = header.resolution_x + 4, rows = header.resolution_y + 2;
            // Fills the table with (i·7) mod 23, so every value is 0 to 22. average is the integer
            // mean, which the correction adds back.
            int[] fpn = new int[columns * rows];
            long sum = 0;
            for (int i = 0; i < fpn.Length; i++)
            {
                fpn[i] = (i * 7) % 23;
                sum += fpn[i];
            }
            int average = (int)(sum / fpn.Length);
            // The path comes with backslashes, which are turned into this platform's separator
            // before the folder and file are made.
            string path = Module1.GetFpnFilePath(m_system, header.serial_number_camera).Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Writes the column count, the row count, then the values row by row, each as a
            // little-endian 32-bit int.
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(columns);
                writer.Write(rows);
                foreach (int value in fpn)
                    writer.Write(value);
            }
            try
            {
                using (ui_external_ssd tab = new ui_external_ssd(m_system, m_drive, null))
                {
                    SaveSequences(tab, "Fpn", false, 0);
                    ExportSequences(tab, 25, 0);
                }
            }
            finally
            {
                // Deleted in finally so later tests read frames without this correction.
                File.Delete(path);
            }
            Project.Footage footage = Saved("Fpn_0");
            int size = header.resolution_x * header.resolution_y;
            List<byte[]> exported = VideoFrames("seq_0.avi", size);
            Assert.Equal((int)header.frames, exported.Count);
            for (uint frame = 0; frame < header.frames; frame++)
            {
                byte[] raw = DriveFrame(0, frame, size);
                byte[] expected = new byte[size];
                for (int y = 0; y < header.resolution_y; y++)
                    for (int x = 0; x < header.resolution_x; x++)
                    {
                        int at = y * header.resolution_x + x;
                        // With 4 extra columns and 2 extra rows, the window is offset by 2 columns
                        // and 1 row. Example: raw 10, an FPN value of 22 and an average of 11 give
                        // 10 − 22 + 11 = −1, which is clamped to 0.
                        int value = raw[at] - fpn[(y + 1) * columns + x + 2] + average;
                        expected[at] = (byte)Math.Max(0, Math.Min(255, value));
                    }
                Assert.Equal(expected, FootageFrame(footage, frame));
                // The exported video must carry the same corrected frames as the saved footage,
                // one video frame per sequence frame at slow motion 25.
                Assert.Equal(expected, exported[(int)frame]);
            }
        }

        [Fact]
        public void CancelledSaveLeavesNoFootageBehind()
        {
            // Cancel is true, so Escape keeps going to the progress window while sequences 0 and 1
            // are being saved.
            using (ui_external_ssd tab = new ui_external_ssd(m_system, m_drive, null))
                SaveSequences(tab, "Stop", true, 0, 1);
            // Neither project entry nor the first footage's folder may remain after cancelling.
            Assert.False(m_project.FootageExist("Stop_0"));
            Assert.False(m_project.FootageExist("Stop_1"));
            Assert.False(Directory.Exists(Path.Combine(m_folder, "Footages", "Stop_0")));
        }
        [Fact]
        public void PreviewStepsThroughTheFramesAndWrapsAtTheMarkers()
        {
            using (ui_external_ssd tab = new ui_external_ssd(m_system, m_drive, null))
            {
                // An empty name finds the tab's image view by its type.
                ui_image_view view = Find<ui_image_view>(tab, "");
                // The preview starts at frame 0, so one step shows frame 1.
                tab.NextImage();
                Assert.Equal(1, view.ImageNumber());
                tab.SkipToBegin();
                // Stepping back from the first frame wraps to 7, the last of sequence 0's 8
                // frames; stepping forward from there wraps to 0.
                tab.PrevImage();
                Assert.Equal(7, view.ImageNumber());
                tab.NextImage();
                Assert.Equal(0, view.ImageNumber());
            }
        }

        [Fact]
        public void ViewStaysTurnedAndMirroredWhenAnotherSequenceIsChosen()
        {
            using (ui_external_ssd tab = new ui_external_ssd(m_system, m_drive, null))
            {
                // The turn and mirror are set before another sequence is chosen, so both must
                // survive the change.
                Ui.Field<DevExpress.XtraBars.BarButtonItem>(tab, "m_rbtnImageRotateRight_90").PerformClick();
                Ui.Field<DevExpress.XtraBars.BarButtonItem>(tab, "m_rbtnImageMirrorHorizontal").PerformClick();
                ListBox list = Find<ListBox>(tab, "m_lbSequences");
                list.ClearSelected();
                list.SetSelected(1, true);
                // The double-click handler loads the selected sequence 1.
                Call(tab, "m_lbSequences_DoubleClick", list, EventArgs.Empty);
                ui_image_view view = Find<ui_image_view>(tab, "");
                Assert.Equal(90.0, view.Rotation());
                Assert.True(view.MirrorHorizontal());
                // Frames are 64×48, so after the quarter turn the shown bitmap is 48 wide.
                Assert.Equal(48, view.ShownBitmap().Width);
            }
        }

        [Fact]
        public void PointerReadoutOfATurnedViewNamesTheSequencesPixel()
        {
            using (ui_external_ssd tab = new ui_external_ssd(m_system, m_drive, null))
            {
                Ui.Field<DevExpress.XtraBars.BarButtonItem>(tab, "m_rbtnImageRotateRight_90").PerformClick();
                Control canvas = Ui.Field<Control>(Find<ui_image_view>(tab, ""), "m_canvas");
                // Moves the pointer to (1, 1) on the turned canvas; the readout must give the
                // pixel in the sequence's own 64×48 coordinates.
                Call(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
                // A right quarter turn shows the 64×48 frame as 48 wide, so view point (1, 1) maps
                // back to x = 1 and y = 47 − 1 = 46.
                Assert.StartsWith("X: 1  Y: 46 ", Ui.Field<ToolStripStatusLabel>(tab, "m_toolStripStatusInformation").Text);
            }
        }

        [Fact]
        public void RangeBetweenTheMarkersIsSavedAsOneFootage()
        {
            uint first = 0, last = 0;
            using (ui_external_ssd tab = new ui_external_ssd(m_system, m_drive, null))
            {
                tab.ExternalSSDSaved += delegate (object sender, uint a, uint b) { first = a; last = b; };
                // Two steps from frame 0 put the in-marker at 2, and three more put the out-marker
                // at 5.
                tab.NextImage();
                tab.NextImage();
                Call(tab, "m_rbtnExternalSSDSetIn_ItemClick", null, null);
                tab.NextImage();
                tab.NextImage();
                tab.NextImage();
                Call(tab, "m_rbtnExternalSSDSetOut_ItemClick", null, null);
                using (Timer timer = Answer("Cut", false))
                    Call(tab, "m_rbtnExternalSSDSaveToProject_ItemClick", null, null);
            }
            // A range is saved under the bare title, with no index suffix. It holds frames 2 to 5
            // inclusive: 4 images with trigger position 0.
            Project.Footage footage = Saved("Cut");
            Assert.Equal(4u, footage.NumberOfImages());
            Assert.Equal(0, footage.TriggerPosition());
            for (uint frame = 0; frame < 4; frame++)
                Assert.Equal(DriveFrame(0, frame + 2, 64 * 48), FootageFrame(footage, frame));
            // The saved event reports the range's first and last frame.
            Assert.Equal(2u, first);
            Assert.Equal(5u, last);
        }

        [Fact]
        public void EditedDescriptionIsWrittenToTheDriveAndListed()
        {
            // The original description is read first, so finally can write it back to the drive.
            string before = null;
            m_drive.SetCurrentSeq(0);
            m_drive.GetDescription(ref before);
            try
            {
                using (ui_external_ssd tab = new ui_external_ssd(m_system, m_drive, null))
                {
                    // Answers the edit dialog with the new description and clicks OK; the timer
                    // runs while the edit handler waits for the dialog.
                    Timer timer = new Timer { Interval = 10 };
                    timer.Tick += delegate
                    {
                        foreach (Form form in System.Windows.Forms.Application.OpenForms)
                        {
                            ui_camera_ssd_edit_description dialog = form as ui_camera_ssd_edit_description;
                            if (dialog != null && dialog.Visible)
                            {
                                dialog.Description("Crash test");
                                Call(Find<Button>(dialog, "m_btnOk"), "OnClick", EventArgs.Empty);
                                return;
                            }
                        }
                    };
                    timer.Start();
                    using (timer)
                        Call(tab, "m_tsbtnSSDSequenceEdit_Click", null, EventArgs.Empty);
                    // The list entry is refreshed at once, numbered 1 for sequence 0.
                    Assert.Equal("1 - Crash test", Find<ListBox>(tab, "m_lbSequences").Items[0].ToString());
                }
                string after = null;
                m_drive.SetCurrentSeq(0);
                m_drive.GetDescription(ref after);
                Assert.Equal("Crash test", after);
            }
            finally
            {
                m_drive.SetCurrentSeq(0);
                m_drive.EditDescription(before);
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void DeletingTakesTheSelectedLastSequencesOffTheDriveAndTheList(int deleted)
        {
            // Copies the simulated drive's sequences, which are restored in finally because
            // deleting changes the drive's own list.
            List<SimulatedDevices.Sequence> sequences = new List<SimulatedDevices.Sequence>(SimulatedDevices.TheDrive().Sequences);
            try
            {
                using (ui_external_ssd tab = new ui_external_ssd(m_system, m_drive, null))
                {
                    ListBox list = Find<ListBox>(tab, "m_lbSequences");
                    list.ClearSelected();
                    // Only the last entries are selected, one or two as the theory data gives.
                    for (int i = sequences.Count - deleted; i < sequences.Count; i++)
                        list.SetSelected(i, true);
                    Call(tab, "m_tsbtnSSDSequenceDelete_Click", null, EventArgs.Empty);
                    Assert.Equal(sequences.Count - deleted, list.Items.Count);
                }
                // The drive itself reports the reduced number of sequences, not just the list.
                Assert.Equal((ulong)(sequences.Count - deleted), m_drive.GetSequenceNumber());
            }
            finally
            {
                SimulatedDevices.TheDrive().Sequences.Clear();
                SimulatedDevices.TheDrive().Sequences.AddRange(sequences);
            }
        }
        [Fact]
        public void PlaybackRunsUntilStoppedAndStopWaitsForIt()
        {
            using (ui_external_ssd tab = new ui_external_ssd(m_system, m_drive, null))
            {
                tab.Play();
                // Lets playback run for 200 ms while events keep being processed.
                Module1.SleepWithEvents(200);
                Assert.True(tab.PlayBackIsRunning());
                // Stop with true returns only after playback has ended, so the next check sees it
                // stopped without waiting.
                tab.Stop(true);
                Assert.False(tab.PlayBackIsRunning());
            }
        }
        // Selects the sequences and clicks "Export sequence(s) to AVI"; the export dialog is
        // answered with the folder, name "seq", the lossless FFV1, grey, 40 fps and slow motion.
        // The default gamma (1) is taken off, so that the frames are written as read.
        private void ExportSequences(ui_external_ssd tab, int slowmotion, params int[] sequences)
        {
            Ui.Field<Project.ProcessingParameter>(tab, "m_processing_parameter").Gamma(0);
            // Fills the export dialog and presses OK once it is visible; each tick answers at most
            // one dialog.
            Timer timer = new Timer { Interval = 10 };
            timer.Tick += delegate
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                {
                    ui_export_video dialog = form as ui_export_video;
                    if (dialog != null && dialog.Visible)
                    {
                        dialog.ExportPath(m_folder);
                        dialog.ExportName("seq");
                        // The four ASCII bytes of FFV1, read by BitConverter into a uint, form the
                        // codec's FourCC.
                        dialog.Fourcc(BitConverter.ToUInt32(System.Text.Encoding.ASCII.GetBytes("FFV1"), 0));
                        dialog.Color(false);
                        dialog.FramerateOutput(40);
                        dialog.SlowMotionFactor(slowmotion);
                        Call(Find<Button>(dialog, "m_btnOK"), "OnClick", EventArgs.Empty);
                        return;
                    }
                }
            };
            ListBox list = Find<ListBox>(tab, "m_lbSequences");
            list.ClearSelected();
            foreach (int sequence in sequences)
                list.SetSelected(sequence, true);
            // Started only after the selection is set, and disposed once the export handler
            // returns.
            timer.Start();
            using (timer)
                Call(tab, "m_tsbtnSSDSequencesExportAVI_Click", null, EventArgs.Empty);
        }

        // The frames of an exported video, one grey value (the red of its pixels) per pixel.
        private List<byte[]> VideoFrames(string name, int size)
        {
            List<byte[]> frames = new List<byte[]>();
            using (MemoryStream stream = new MemoryStream())
            {
                // FFmpeg decodes the file to raw rgb24 in memory, 3 bytes per pixel with frames
                // back to back.
                FFMpegCore.FFMpegArguments.FromFileInput(Path.Combine(m_folder, name))
                    .OutputToPipe(new FFMpegCore.Pipes.StreamPipeSink(stream), o => o.ForceFormat("rawvideo").ForcePixelFormat("rgb24"))
                    .ProcessSynchronously();
                byte[] rgb = stream.ToArray();
                // Only whole frames of 3·size bytes are taken, and a shorter tail is ignored. The
                // red byte of pixel i sits at at + 3·i.
                for (int at = 0; at + 3 * size <= rgb.Length; at += 3 * size)
                {
                    byte[] frame = new byte[size];
                    for (int i = 0; i < size; i++)
                        frame[i] = rgb[at + 3 * i];
                    frames.Add(frame);
                }
            }
            return frames;
        }

        [Fact]
        public void SelectedSequencesAreExportedEveryStepthFrameToOneVideoEach()
        {
            // At 40 fps slowed 25 times a frame of the video is 1/1000 s: every frame of sequence
            // 1 (1000 fps), every third of sequence 3 (3000 fps).
            using (ui_external_ssd tab = new ui_external_ssd(m_system, m_drive, null))
                ExportSequences(tab, 25, 0, 2);
            // Videos are named seq with the export order as suffix, so sequences 0 and 2 give
            // seq_0 and seq_1.
            List<byte[]> first = VideoFrames("seq_0.avi", 64 * 48);
            List<byte[]> third = VideoFrames("seq_1.avi", 64 * 48);
            Assert.Equal(8, first.Count);
            Assert.Equal(4, third.Count);
            // Frame i of the second video is drive frame 3·i of sequence 2.
            for (int i = 0; i < third.Count; i++)
                Assert.Equal(DriveFrame(2, (ulong)(3 * i), 64 * 48), third[i]);
        }
        [Fact]
        public void BrightnessSetInTheProcessingPanelBrightensThePreview()
        {
            using (ui_external_ssd tab = new ui_external_ssd(m_system, m_drive, null))
            {
                ui_image_view view = Find<ui_image_view>(tab, "");
                // Reads the red of the top-left pixel before the change.
                int before = view.ShownBitmap().GetPixel(0, 0).R;
                Control brightness = Find<Control>(tab, "m_trackBarBrightness");
                Control slider = Find<Control>(brightness, "m_trackBarValue");
                // Sets the inner slider's Value through reflection; the preview must redraw with
                // no further call.
                slider.GetType().GetProperty("Value").SetValue(slider, 60);
                Assert.True(view.ShownBitmap().GetPixel(0, 0).R > before);
            }
        }
    }
}
