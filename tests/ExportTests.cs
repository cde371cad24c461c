/*
 * Drives the application's export paths and checks what lands on disk. Single-footage and group
 * videos are probed with FFProbe for frame counts and sizes, and image files are opened as bitmaps
 * and their pixels compared with the grey values the footages were built from. Footages are
 * created in m_folder by the base class, settings are filled in as the export dialogs would fill
 * them, and UI.Export runs the export. The remaining tests drive the export dialogs' controls
 * directly, some through reflection on protected Control handlers, and check one folder-access
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FFMpegCore;
using Velsalor.Imaging;
using Velsalor.Project;
using Velsalor.Video;
using Xunit;

namespace Velsalor.Tests
{
    public class ExportTests : FolderTests
    {
        public ExportTests() : base("export")
        {
        }

        // A footage whose .bin file holds frames of one grey value each, 10 * i, time marker i.
        private Footage NewFootage(string name, int width, int height, int frames, int trigger = 0)
        {
            // With this helper's pattern, frame 0 is black and frame 9 is grey 90. The rate 25
            // equals the output rate that Settings sets, which is why the frame counts below equal
            // image counts.
            Footage footage = NewFootage(name, width, height, frames, 1, (i, x, y) => 10 * i, trigger);
            footage.Framerate(25);
            return footage;
        }

        private int Frames(string file)
        {
            // Counts the frames FFProbe decodes from a file in the test folder, and is used where
            // only the length of the written video matters.
            return FFProbe.GetFrames(Path.Combine(m_folder, file)).Frames.Count;
        }

        // Settings as the export dialogs hand them over.
        private T Settings<T>(T data, string name) where T : VideoExportData
        {
            data.Name(name);
            data.Path(m_folder);
            // MJPG is looked up in the installed codec list on each call, so the value is whatever
            // number that list reports for the code.
            data.CodecFOURCC(Fourcc("MJPG"));
            data.Color(false);
            data.Overlays(true);
            data.FramerateOutput(25);
            return data;
        }

        private static uint Fourcc(string code)
        {
            using (Codecs codecs = new Codecs())
            {
                codecs.Search();
                // Find returns the first entry whose fourcc_str is the four-letter code, and its
                // numeric fourcc is what the export data and the dialog use.
                return codecs.GetCodecList().Find(c => c.fourcc_str == code).fourcc;
            }
        }

        // The single-footage export as the footage tab runs it.
        private bool ExportVideo(Footage footage, string name, int set_in, int set_out)
        {
            VideoExportDataSingle data = Settings(new VideoExportDataSingle(), name);
            // The single export takes the footage wrapped in a VideoExportFootage, not the Footage
            // itself.
            VideoExportFootage wrapper = new VideoExportFootage();
            wrapper.Footage(footage);
            data.Footage(wrapper);
            // set_in and set_out are inclusive image numbers: 1 to 10 gives ten frames in the
            // first test below.
            using (UI.Export export = new UI.Export())
                return export.Video(data, set_in, set_out);
        }

        // The group export as the group tab runs it, over the whole group.
        private bool ExportGroup(FootageGroup group, bool multi_view, Size output)
        {
            // The real group wizard supplies the output size and the sequence list, so the export
            // gets what the group tab's dialog would hand it.
            using (ui_export_video_group wizard = new ui_export_video_group(group))
            {
                VideoExportDataMulti data = Settings(new VideoExportDataMulti(), "group");
                data.MultiView(multi_view);
                // The user empties a size box and presses Enter: the size shown before is kept.
                wizard.OutputFormat(output);
                Ui.Find<TextBox>(wizard, "m_tbOutputResolutionY").Text = "";
                // Reading the size back after the Y box was cleared is the check. The test expects
                // 64 x 24 to survive for the side-by-side export, and Size.Empty for the
                // per-footage one.
                data.OutputFormat(wizard.OutputFormat());
                data.Footages(wizard.Sequences());
                SequenceGroupParameter parameter = new SequenceGroupParameter();
                // The parameter spans the whole group, 0 to NumberOfImages - 1, and carries the
                // group's trigger position, which each footage is placed against.
                parameter.frames = group.NumberOfImages();
                parameter.trigger_position = group.TriggerPosition();
                parameter.set_in = 0;
                parameter.set_out = group.NumberOfImages() - 1;
                // For the combined view the second footage is shifted right by the first one's
                // width, so two 32-pixel views fill the 64-pixel output side by side.
                if (multi_view)
                    data.Footages()[1].X(group[0].ResolutionX());
                using (UI.Export export = new UI.Export())
                    return export.Video(data, parameter);
            }
        }

        /// <summary>
        /// There are twelve images, with set in 1 and set out 10. The inclusive range 1..10 holds
        /// ten images, and each frame keeps the footage's 64 x 48 size.
        /// </summary>
        [Fact]
        public void TenImagesAreExportedToAVideoOfTenFrames()
        {
            Footage footage = NewFootage("clip", 64, 48, 12);
            Assert.True(ExportVideo(footage, "clip", 1, 10));
            footage.Close();

            FFProbeFrames frames = FFProbe.GetFrames(Path.Combine(m_folder, "clip.avi"));
            Assert.Equal(10, frames.Frames.Count);
            Assert.All(frames.Frames, f => Assert.Equal((64, 48), (f.Width, f.Height)));
        }

        /// <summary>
        /// The group has 10 images and is aligned on trigger 5. Footage a's trigger is also 5, so
        /// all 10 of its images fall in the group. Footage b's trigger is 7, so group image p shows
        /// b's image p + 2. For p = 0..9 that asks for 2..11, and only 2..9 exist, which gives 8
        /// frames. Each file is named group_ plus the footage name.
        /// </summary>
        [Fact]
        public void GroupIsExportedToOneVideoPerFootageAlignedOnTheTrigger()
        {
            FootageGroup group = new FootageGroup("pair", 10, 5);
            group.Add(NewFootage("a", 32, 24, 10, 5));
            group.Add(NewFootage("b", 32, 24, 10, 7));
            Assert.True(ExportGroup(group, false, Size.Empty));
            group.ForEach(f => f.Close());

            Assert.Equal(10, Frames("group_a.avi"));
            Assert.Equal(8, Frames("group_b.avi"));
        }

        /// <summary>
        /// Multi view writes one group.avi of 6 frames, the group's length, even though footage b
        /// has only 4 images. Its frames have the 64 x 24 output size.
        /// </summary>
        [Fact]
        public void GroupIsExportedToOneVideoOfItsViewsSideBySide()
        {
            FootageGroup group = new FootageGroup("pair", 6, 0);
            group.Add(NewFootage("a", 32, 24, 6));
            group.Add(NewFootage("b", 32, 24, 4));
            Assert.True(ExportGroup(group, true, new Size(64, 24)));
            group.ForEach(f => f.Close());

            FFProbeFrames frames = FFProbe.GetFrames(Path.Combine(m_folder, "group.avi"));
            Assert.Equal(6, frames.Frames.Count);
            Assert.Equal((64, 24), (frames.Frames[0].Width, frames.Frames[0].Height));
        }

        /// <summary>
        /// A WinForms timer ticks on the UI thread, so its ticks run only while the synchronous
        /// export pumps messages. Each tick sends Escape to any open progress window through the
        /// protected OnKeyDown.
        /// </summary>
        [Fact]
        public void EscapeInTheProgressWindowStopsAVideoExport()
        {
            Footage footage = NewFootage("long", 64, 48, 400);
            using (Timer timer = new Timer())
            {
                timer.Interval = 1;
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in System.Windows.Forms.Application.OpenForms)
                        if (form is ui_status_progress)
                            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(Keys.Escape) });
                };
                timer.Start();
                // A stopped export still returns true. The check below expects a partial file of
                // between 1 and 399 of the 400 frames.
                Assert.True(ExportVideo(footage, "long", 0, 399));
            }
            footage.Close();

            Assert.InRange(Frames("long.avi"), 1, 399);
        }

        [Fact]
        public void ImagesAreExportedWithTheirCountFormatAndOverlay()
        {
            Footage footage = NewFootage("shots", 40, 30, 10);
            OverlayLogo logo = new OverlayLogo();
            // The 4 x 4 red logo placed at (5, 6) covers pixels 5..8 across and 6..9 down.
            Bitmap red = new Bitmap(4, 4);
            using (Graphics g = Graphics.FromImage(red))
                g.Clear(Color.Red);
            logo.Image(red);
            logo.PosX(5);
            logo.PosY(6);
            logo.Width(4);
            logo.Height(4);
            logo.Show(true);
            footage.AddOverlay(logo);

            using (UI.Export export = new UI.Export())
                Assert.True(export.Images(footage, m_folder, "shot", Imaging.ImageFormat.PNG, false, true, ImageRange.EveryX, 3, 0, 0, 9));
            footage.Close();

            string[] files = Directory.GetFiles(m_folder, "shot_*");
            // Directory.GetFiles guarantees no order, so the names are sorted before they are
            // compared.
            Array.Sort(files);
            Assert.Equal(new[] { "shot_01.png", "shot_04.png", "shot_07.png", "shot_10.png" }, Array.ConvertAll(files, Path.GetFileName));
            // files[3] is shot_10, which is image 9. It is grey 10 x 9 = 90 away from the logo and
            // red at (6, 7) inside the logo.
            using (Bitmap image = new Bitmap(files[3]))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, image.RawFormat);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), image.GetPixel(6, 7).ToArgb());
                Assert.Equal(Color.FromArgb(90, 90, 90).ToArgb(), image.GetPixel(20, 20).ToArgb());
            }
        }

        [Fact]
        public void ColourFootageIsExportedInColoursOfItsBayerMosaic()
        {
            // BGGR: blue 50 at (0, 0), green 100 at (1, 0) and (0, 1), red 200 at (1, 1).
            Footage footage = NewFootage("bayer", 4, 2, 1);
            footage.ColorMode(1);
            footage.BayerFormat((int)Velsalor.Device.Camera.BayerFormat.BAYER_BGGR);
            // The .bin file made by NewFootage is overwritten with hand-written bytes. Eight zero
            // bytes are written ahead of the 4 x 2 pixels, which follow as row 0 then row 1.
            using (BinaryWriter writer = new BinaryWriter(File.Create(Path.Combine(m_folder, "bayer.bin"))))
            {
                writer.Write(0UL);
                // Row 0 is 50, 100, 50, 100 and row 1 is 100, 200, 100, 200, which repeats the
                // BGGR layout above for both 2 x 2 blocks.
                writer.Write(new byte[] { 50, 100, 50, 100, 100, 200, 100, 200 });
            }
            using (UI.Export export = new UI.Export())
                Assert.True(export.Images(footage, m_folder, "bayer", Imaging.ImageFormat.BMP, true, false, ImageRange.Current, 1, 0, 0, 0));
            footage.Close();

            using (Bitmap image = new Bitmap(Path.Combine(m_folder, "bayer_1.bmp")))
                Assert.Equal(Color.FromArgb(200, 100, 50).ToArgb(), image.GetPixel(3, 1).ToArgb());
        }

        [Fact]
        public void ImageIsExportedWithTheFootagesImageProcessing()
        {
            Footage footage = NewFootage("bright", 8, 8, 3);
            footage.ProcessingParameter().Brightness(20);
            using (UI.Export export = new UI.Export())
                Assert.True(export.Images(footage, m_folder, "bright", Imaging.ImageFormat.PNG, false, false, ImageRange.Current, 1, 2, 0, 2));
            footage.Close();

            // brightness 20 of 0..100 adds 2.55 x 20 = 51 to the frame's 20, as the viewer shows it
            using (Bitmap image = new Bitmap(Path.Combine(m_folder, "bright_3.png")))
                Assert.Equal(Color.FromArgb(71, 71, 71).ToArgb(), image.GetPixel(4, 4).ToArgb());
        }

        [Fact]
        public void RainbowFootageIsExportedGreyAsGreyscaleAndColouredAsColor()
        {
            Footage footage = NewFootage("rainbow", 8, 8, 3);
            // A false-colour palette is set on the processing parameters. The test expects the
            // export with its colour flag false to ignore it and the one with the flag true to
            // apply it.
            footage.ProcessingParameter().FalseColor(1);
            using (UI.Export export = new UI.Export())
            {
                Assert.True(export.Images(footage, m_folder, "grey", Imaging.ImageFormat.PNG, false, false, ImageRange.Current, 1, 2, 0, 2));
                Assert.True(export.Images(footage, m_folder, "color", Imaging.ImageFormat.PNG, true, false, ImageRange.Current, 1, 2, 0, 2));
            }
            footage.Close();

            using (Bitmap image = new Bitmap(Path.Combine(m_folder, "grey_3.png")))
                Assert.Equal(Color.FromArgb(20, 20, 20).ToArgb(), image.GetPixel(4, 4).ToArgb());
            using (Bitmap image = new Bitmap(Path.Combine(m_folder, "color_3.png")))
                Assert.NotEqual(image.GetPixel(4, 4).R, image.GetPixel(4, 4).B);
        }

        [Fact]
        public void ExportVideoDialogRefusesACharacterNotAllowedInAFileName()
        {
            // The dialog is built with a null argument and never shown, and its key handler is
            // called directly.
            using (ui_export_video dialog = new ui_export_video(null))
            {
                TextBox name = (TextBox)dialog.Controls.Find("m_tbName", true)[0];
                // OnKeyPress is protected, so it is invoked through reflection to raise KeyPress
                // on the name box as typing would.
                MethodInfo press = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                KeyPressEventArgs colon = new KeyPressEventArgs(':');
                KeyPressEventArgs letter = new KeyPressEventArgs('a');
                press.Invoke(name, new object[] { colon });
                press.Invoke(name, new object[] { letter });
                // Handled set true means the character is swallowed, and ':' is not allowed in a
                // Windows file name.
                Assert.True(colon.Handled);
                Assert.False(letter.Handled);
            }
        }

        [Fact]
        public void ExportVideoDialogIgnoresAStoredCodecPastItsList()
        {
            using (ui_export_video dialog = new ui_export_video(null))
            {
                // Formats.Length is one past the last codec index. The dialog reports fourcc 0 for
                // it, while index 0 maps to MJPG.
                dialog.Codec(VideoWriter.Formats.Length);
                Assert.Equal(0u, dialog.Fourcc());
                dialog.Codec(0);
                Assert.Equal(Fourcc("MJPG"), dialog.Fourcc());
            }
        }

        [Fact]
        public void ExportVideosDialogEnablesOkWhenItsFolderIsChosenLast()
        {
            Project.Project project = new Project.Project();
            project.CreateFootage("run");
            using (ui_export_video_multi_footages dialog = new ui_export_video_multi_footages(project, null))
            {
                // As the main window opens it with no folder in the settings.
                dialog.Show();
                dialog.Codec(0);
                // With no folder set, selecting and naming a footage still leaves OK disabled.
                dialog.ExportPath("");
                Ui.Find<ListView>(dialog, "m_listViewFootages").Items[0].Selected = true;
                dialog.ExportName("run");
                Button ok = Ui.Find<Button>(dialog, "m_btnOK");
                Assert.False(ok.Enabled);
                // AnswerFolderDialog answers the browse dialog the click opens. The test expects
                // choosing the folder last to re-check the other fields and enable OK.
                using (Ui.AnswerFolderDialog())
                    Ui.Click(Ui.Find<Button>(dialog, "m_btnBrowseExportPath"));
                Assert.NotEqual("", dialog.ExportPath());
                Assert.True(ok.Enabled);
            }
        }

        [Fact]
        public void ExportImageDialogKeepsAPathOnlyWhenEachFolderNameIsAllowed()
        {
            using (ui_export_image dialog = new ui_export_image(10, "", true, true, true, null))
            {
                // A path whose folder names are all allowed, spaces included, is kept as given.
                // One with '?' in a name is replaced by an empty path.
                dialog.ExportPath(@"C:\Videos\run 1");
                Assert.Equal(@"C:\Videos\run 1", dialog.ExportPath());
                dialog.ExportPath("/tmp/a?b");
                Assert.Equal("", dialog.ExportPath());
            }
        }

        [Fact]
        public void FolderThatDoesNotExistIsNotWritable()
        {
            // m_folder is created first so the positive case refers to an existing folder, while
            // the missing subfolder is never created.
            Directory.CreateDirectory(m_folder);
            Assert.True(Module1.CheckDirAccessible(new DirectoryInfo(m_folder), System.Security.AccessControl.FileSystemRights.Write));
            Assert.False(Module1.CheckDirAccessible(new DirectoryInfo(Path.Combine(m_folder, "missing")), System.Security.AccessControl.FileSystemRights.Write));
        }
    }
}
