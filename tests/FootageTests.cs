using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Velsalor.Project;
using Xunit;

namespace Velsalor.Tests
{
    public class FootageTests : IDisposable
    {
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "velsalor-footage-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(m_folder))
                Directory.Delete(m_folder, true);
        }

        // A mono footage of width x height frames; pixel(i, x, y) gives the grey value of pixel
        // (x, y) of image i.
        private Footage NewFootage(string name, int width, int height, int frames, Func<int, int, int, int> pixel, int trigger = 0)
        {
            Directory.CreateDirectory(m_folder);
            Footage footage = new Footage();
            footage.Name(name);
            footage.ResolutionX(width);
            footage.ResolutionY(height);
            footage.NumberOfImages((uint)frames);
            footage.TriggerPosition(trigger);
            string bin = Path.Combine(m_folder, name + ".bin");
            footage.SequenceFile(bin);
            using (BinaryWriter writer = new BinaryWriter(File.Create(bin)))
            {
                for (int i = 0; i < frames; i++)
                {
                    writer.Write((ulong)(1000 * i));
                    for (int y = 0; y < height; y++)
                        for (int x = 0; x < width; x++)
                            writer.Write((byte)pixel(i, x, y));
                }
            }
            return footage;
        }

        // Frames of one grey value each: 10 * (i + 1).
        private Footage Greys(string name, int frames, int trigger = 0)
        {
            return NewFootage(name, 16, 12, frames, (i, x, y) => 10 * (i + 1), trigger);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        // Pumps messages until done holds, for at most 10 s.
        private static bool Until(Func<bool> done)
        {
            int start = Environment.TickCount;
            while (!done())
            {
                if (Environment.TickCount - start > 10000)
                    return false;
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        // The footage tab as the main window opens it, shown, with its first image on screen.
        private static ui_footage Open(Footage footage)
        {
            ui_footage tab = new ui_footage(footage, false, 0, 0, null);
            tab.Show();
            Assert.True(Until(() => tab.ImageView().ShownBitmap() != null));
            return tab;
        }

        // The image the tab shows once it shows image_no.
        private static Bitmap Shown(ui_footage tab, long image_no)
        {
            Assert.True(Until(() => tab.ImageView().ImageNumber() == image_no && tab.ImageShown()));
            Bitmap bmp = null;
            Assert.True(Until(() => (bmp = tab.ImageView().ShownBitmap()) != null));
            return bmp;
        }

        private static void Close(ui_footage tab)
        {
            tab.ExternalClose();
            tab.Dispose();
        }

        [Fact]
        public void StepEndsAtTheLastImageAndThenWrapsToSetIn()
        {
            ui_footage tab = Open(Greys("steps", 4));
            try
            {
                for (int i = 1; i <= 3; i++)
                {
                    tab.NextImage();
                    Assert.Equal(10 * (i + 1), Shown(tab, i).GetPixel(3, 3).R);
                }
                Assert.Equal(3, tab.CurrentImageNo());
                tab.NextImage();
                Assert.Equal(0, tab.CurrentImageNo());
                tab.PrevImage();
                Assert.Equal(3, tab.CurrentImageNo());
            }
            finally
            {
                Close(tab);
            }
        }
    }
}
