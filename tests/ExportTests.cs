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
    public class ExportTests : IDisposable
    {
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "velsalor-export-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(m_folder))
                Directory.Delete(m_folder, true);
        }

        // A footage of the project whose .bin file holds frames of one grey value each, 10 * i.
        private Footage NewFootage(string name, int width, int height, int frames)
        {
            Directory.CreateDirectory(m_folder);
            Project.Project project = new Project.Project();
            project.Name("export");
            project.Path(m_folder);
            Footage footage = project.CreateFootage(name);
            footage.ResolutionX(width);
            footage.ResolutionY(height);
            footage.NumberOfImages((uint)frames);
            footage.Framerate(25);
            using (BinaryWriter writer = new BinaryWriter(File.Create(Path.Combine(m_folder, "Footages", name, name + ".bin"))))
            {
                for (int i = 0; i < frames; i++)
                {
                    writer.Write((ulong)i);
                    for (int b = 0; b < width * height; b++)
                        writer.Write((byte)(10 * i));
                }
            }
            return footage;
        }

        private static uint Fourcc(string code)
        {
            using (Codecs codecs = new Codecs())
            {
                codecs.Search();
                return codecs.GetCodecList().Find(c => c.fourcc_str == code).fourcc;
            }
        }

        // The single-footage export as the footage tab runs it.
        private bool ExportVideo(Footage footage, string name, int set_in, int set_out)
        {
            VideoExportDataSingle data = new VideoExportDataSingle();
            VideoExportFootage wrapper = new VideoExportFootage();
            data.Name(name);
            data.Path(m_folder);
            data.CodecFOURCC(Fourcc("MJPG"));
            data.Color(false);
            data.Overlays(true);
            data.FramerateOutput(25);
            wrapper.Footage(footage);
            data.Footage(wrapper);
            using (UI.Export export = new UI.Export())
                return export.Video(data, set_in, set_out);
        }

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

        [Fact]
        public void ImagesAreExportedWithTheirCountFormatAndOverlay()
        {
            Footage footage = NewFootage("shots", 40, 30, 10);
            OverlayLogo logo = new OverlayLogo();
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
            Array.Sort(files);
            Assert.Equal(new[] { "shot_01.png", "shot_04.png", "shot_07.png", "shot_10.png" }, Array.ConvertAll(files, Path.GetFileName));
            using (Bitmap image = new Bitmap(files[3]))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, image.RawFormat);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), image.GetPixel(6, 7).ToArgb());
                Assert.Equal(Color.FromArgb(90, 90, 90).ToArgb(), image.GetPixel(20, 20).ToArgb());
            }
        }

        [Fact]
        public void ExportVideoDialogRefusesACharacterNotAllowedInAFileName()
        {
            using (ui_export_video dialog = new ui_export_video(null))
            {
                TextBox name = (TextBox)dialog.Controls.Find("m_tbName", true)[0];
                MethodInfo press = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                KeyPressEventArgs colon = new KeyPressEventArgs(':');
                KeyPressEventArgs letter = new KeyPressEventArgs('a');
                press.Invoke(name, new object[] { colon });
                press.Invoke(name, new object[] { letter });
                Assert.True(colon.Handled);
                Assert.False(letter.Handled);
            }
        }

        [Fact]
        public void FolderThatDoesNotExistIsNotWritable()
        {
            Directory.CreateDirectory(m_folder);
            Assert.True(Module1.CheckDirAccessible(new DirectoryInfo(m_folder), System.Security.AccessControl.FileSystemRights.Write));
            Assert.False(Module1.CheckDirAccessible(new DirectoryInfo(Path.Combine(m_folder, "missing")), System.Security.AccessControl.FileSystemRights.Write));
        }
    }
}
