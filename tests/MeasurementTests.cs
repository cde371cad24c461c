/*
 * Checks the measurement dialogs and drawing. A test fills a dialog's text boxes and lists through
 * the helpers below, clicks OK, and reads the values the dialog computed into the measurement
 * object it was given. The last test draws a distance onto a bitmap and looks for its pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Velsalor.DotNet.WinForm;
using Xunit;
using static Velsalor.Tests.Ui;
using M = Velsalor.Measurement;

namespace Velsalor.Tests
{
    public class MeasurementTests
    {
        private static void Type(Control form, string name, string text)
        {
            Find<TextBox>(form, name).Text = text;
        }

        // Chooses the entry of a point or reference list that stands for the given measurement.
        private static void Choose(Control form, string name, object measurement)
        {
            ComboBox box = Find<ComboBox>(form, name);
            // Each item is cast to ComboBoxPtrItem and its Pointer() is compared with == to the
            // given object. When none match, the selection stays as it was; when several match,
            // the last one wins.
            for (int i = 0; i < box.Items.Count; i++)
                if (((ComboBoxPtrItem)box.Items[i]).Pointer() == measurement)
                    box.SelectedIndex = i;
        }

        [Fact]
        public void DistanceDialogMeasuresInTheUnitOfTheChosenReference()
        {
            M.Reference reference = new M.Reference(0, 0, 1) { Name = "R1", Unit = "mm", ReferenceValue = 50.0 };
            reference.P2.X = 100;
            M.Distance distance = new M.Distance(0, 0, 1);
            List<M.Measurement> measurements = new List<M.Measurement> { reference, distance };
            using (Velsalor.Application.Logging logger = NewLogger("measurement"))
            using (ui_measurement_distance dialog = new ui_measurement_distance(distance, measurements, logger))
            {
                // The typed points are 120 and 160 pixels apart along the axes, so they are 200
                // pixels apart, as in a 3-4-5 triangle.
                Type(dialog, "m_tbPositionX_P1", "10");
                Type(dialog, "m_tbPositionY_P1", "20");
                Type(dialog, "m_tbPositionX_P2", "130");
                Type(dialog, "m_tbPositionY_P2", "180");
                Choose(dialog, "m_cbReference", reference);
                Click(Find<Button>(dialog, "m_btnOk"));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }

            // 50 mm over the reference's 100 pixels: 0.5 mm a pixel, and the 200 pixels are 100 mm.
            Assert.Equal(0.5, reference.Value, 12);
            // OK ties the distance to the chosen reference object itself and gives it the
            // reference's unit.
            Assert.Same(reference, distance.Reference);
            Assert.Equal(100.0, distance.Value, 9);
            Assert.Equal("mm", distance.Unit);
        }

        [Fact]
        public void VelocityDialogGivesTheSpeedOverItsImagesAtTheFootageFrameRate()
        {
            Project.Footage footage = new Project.Footage();
            footage.FramerateReal(500.0);
            M.Velocity velocity = (M.Velocity)Utility.CreateNewMeasurement(M.Type.Velocity, 0, 0, 1920, 1080);
            // The measurement is added to the footage first, so footage.Measurements(), the list
            // the dialog gets, includes it.
            footage.AddMeasurement(velocity);
            // The expected speed rests on this rate. At 250 images per second, the same points
            // would take 0.1 s and give 500.
            velocity.FPS = footage.FramerateReal();
            using (Velsalor.Application.Logging logger = NewLogger("measurement"))
            using (ui_measurement_velocity dialog = new ui_measurement_velocity(velocity, footage.Measurements(), logger))
            {
                Type(dialog, "m_tbImageNoP1", "10");
                Type(dialog, "m_tbPositionX_P1", "0");
                Type(dialog, "m_tbPositionY_P1", "0");
                Type(dialog, "m_tbImageNoP2", "35");
                Type(dialog, "m_tbPositionX_P2", "30");
                Type(dialog, "m_tbPositionY_P2", "40");
                Click(Find<Button>(dialog, "m_btnOk"));
            }

            // 50 pixels over 25 images, which take 0.05 s at 500 images per second.
            Assert.Equal(1000.0, velocity.Speed, 9);
        }

        [Fact]
        public void AngleDialogGivesTheAngleAtTheIntersection()
        {
            M.Angle angle = new M.Angle(50, 50, 1);
            using (Velsalor.Application.Logging logger = NewLogger("measurement"))
            using (ui_measurement_angle dialog = new ui_measurement_angle(angle, new List<M.Measurement> { angle }, logger))
            {
                // P1 (110, 20) and P2 (10, 20) lie on one horizontal line. P3 (60, 70) is 50
                // pixels across and 50 down from each of them, so either line to P3 meets that
                // line at 45 degrees.
                Type(dialog, "m_tbPositionX_P1", "110");
                Type(dialog, "m_tbPositionY_P1", "20");
                Type(dialog, "m_tbPositionX_P2", "10");
                Type(dialog, "m_tbPositionY_P2", "20");
                Type(dialog, "m_tbPositionX_P3", "60");
                Type(dialog, "m_tbPositionY_P3", "70");
                Click(Find<Button>(dialog, "m_btnOk"));
            }

            Assert.Equal(45.0, angle.Value, 9);
        }

        [Fact]
        public void ReferenceDialogRefusesAZeroLength()
        {
            M.Reference reference = new M.Reference(0, 0, 1);
            using (Velsalor.Application.Logging logger = NewLogger("measurement"))
            using (ui_measurement_reference dialog = new ui_measurement_reference(reference, new List<M.Measurement> { reference }, logger))
            {
                // The value is typed with a comma. The buttons' state is expected to follow each
                // text change with no other action, for both OK and Apply.
                Type(dialog, "m_tbRefValue", "2,5");
                Assert.True(Find<Button>(dialog, "m_btnOk").Enabled);

                Type(dialog, "m_tbRefValue", "0,0");

                Assert.False(Find<Button>(dialog, "m_btnOk").Enabled);
                Assert.False(Find<Button>(dialog, "m_btnApply").Enabled);
            }
        }

        [Fact]
        public void DistanceIsDrawnInItsColourAndSizeWithItsLengthBesideIt()
        {
            M.Distance distance = new M.Distance(10, 30, 3) { Color = Color.Red };
            distance.P2.X = 110;
            using (Bitmap image = new Bitmap(200, 100))
            {
                // The bitmap is cleared to white so that every red pixel checked below comes from
                // Draw.
                using (Graphics graphics = Graphics.FromImage(image))
                    graphics.Clear(Color.White);

                Assert.Equal(0, distance.Draw(image, image.Width, image.Height));

                Func<int, int, bool> red = (x, y) => image.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
                // The line is expected to be 3 pixels thick around y = 30: at x = 60, rows 29 to
                // 31 are red and rows 27 and 33 are not.
                Assert.True(red(60, 29) && red(60, 30) && red(60, 31));
                Assert.False(red(60, 27) || red(60, 33));
                // The crosses at the ends reach 15 pixels, and "100 px" is written below the middle.
                Assert.True(red(10, 16) && red(110, 44));
                // The length text is checked by counting red pixels right of and below the middle,
                // not at fixed points, so the check doesn't depend on glyph shapes. More than 20
                // red pixels count as written text.
                int label = 0;
                for (int x = 75; x < 200; x++)
                    for (int y = 45; y < 100; y++)
                        label += red(x, y) ? 1 : 0;
                Assert.True(label > 20);
            }
        }
    }
}
