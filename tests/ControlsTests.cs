/*
 * Tests for the Velsalor TrackBar, TrackBarDouble and ImageNavigator controls. Each test reaches
 * the inner slider, spin editor, button or label by its control name through Part, or drives the
 * controls the way WinForms input would, calling their protected On... handlers through Raise. The
 * tests check that the parts stay in step with each other, that values are clamped to their
 * ranges, and when the change events are raised.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Velsalor.Controls;
using Xunit;

namespace Velsalor.Tests
{
    public class ControlsTests
    {
        // The controls' parts are found by the names their designer code gives them.
        private static T Part<T>(Control owner, string name) where T : Control
        {
            // The cast fails at once if the named part exists but has another type.
            return (T)owner.Controls[name];
        }

        // Raises an event of a control the way WinForms does, through its protected On... method.
        private static void Raise(Control control, string method, EventArgs e)
        {
            // The lookup matches the parameter type to e's runtime type exactly, so e must be of
            // the handler's declared argument type. NonPublic lets the protected handlers that the
            // control inherits from Control be found.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Subclass that exposes the protected OnPaint so a test can draw the navigator without
        /// showing it.
        /// </summary>
        private class Navigator : ImageNavigator
        {
            public void Paint()
            {
                // The bitmap matches the control's size, so drawing uses the same layout that
                // mouse positions are checked against.
                using (Bitmap bitmap = new Bitmap(Width, Height))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    OnPaint(new PaintEventArgs(graphics, ClientRectangle));
            }
        }

        [Fact]
        public void TrackBarSliderAndSpinStayInStepAndRaiseValueChanged()
        {
            // The full name is needed because System.Windows.Forms, which is also imported, has
            // its own TrackBar.
            using (Velsalor.Controls.TrackBar trackBar = new Velsalor.Controls.TrackBar { Maximum = 200 })
            {
                var slider = Part<DevExpress.XtraEditors.TrackBarControl>(trackBar, "m_trackBarValue");
                var spin = Part<DevExpress.XtraEditors.SpinEdit>(trackBar, "m_spinValue");
                int seen = -1;
                // The handler receives the control itself, so seen records the value the event
                // reports.
                trackBar.ValueChanged += sender => seen = sender.Value;

                // Moving the slider must carry the value into both the spin editor and the event.
                slider.Value = 150;
                Assert.Equal(150, seen);
                Assert.Equal(150m, spin.Value);

                // The sync must also work the other way, from the spin editor to the slider.
                spin.Value = 40;
                Assert.Equal(40, seen);
                Assert.Equal(40, slider.Value);
            }
        }

        [Fact]
        public void TrackBarClampsValueAndKeepsItsRangeOneWide()
        {
            // The slider takes the range only when Maximum is set, as the program's forms do.
            using (Velsalor.Controls.TrackBar trackBar = new Velsalor.Controls.TrackBar { Maximum = 100 })
            {
                trackBar.Value = 150;
                Assert.Equal(100, trackBar.Value);
                Assert.Equal(100, Part<DevExpress.XtraEditors.TrackBarControl>(trackBar, "m_trackBarValue").Value);

                trackBar.Minimum = 150;
                // Minimum 150 cannot exceed Maximum 100, and the range is kept one wide, so it
                // becomes 99.
                Assert.Equal(99, trackBar.Minimum);
                trackBar.Value = 10;
                // The value is clamped up to the new Minimum of 99.
                Assert.Equal(99, trackBar.Value);
            }
        }

        [Fact]
        public void TrackBarDefaultButtonRestoresTheDefault()
        {
            using (Velsalor.Controls.TrackBar trackBar = new Velsalor.Controls.TrackBar { Maximum = 100, Default = 30, Value = 80 })
            {
                int seen = -1, changes = 0;
                trackBar.ValueChanged += sender => { seen = sender.Value; changes++; };
                // A value set in code raises nothing; the Default button raises it once.
                trackBar.Value = 60;
                Assert.Equal(0, changes);
                // The click resets the value from 60 to the Default of 30.
                Raise(Part<Button>(trackBar, "m_btnDefault"), "OnClick", EventArgs.Empty);
                Assert.Equal(30, trackBar.Value);
                Assert.Equal(30, seen);
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void TrackBarDoubleKeepsValueWithinRangeOnStepPositions()
        {
            using (TrackBarDouble trackBar = new TrackBarDouble { Minimum = 0.5, Maximum = 2, Step = 0.25 })
            {
                var slider = Part<DevExpress.XtraEditors.TrackBarControl>(trackBar, "m_trackBarValue");
                var spin = Part<DevExpress.XtraEditors.SpinEdit>(trackBar, "m_spinValue");

                trackBar.Value = 1.3;
                Assert.Equal(1.3, trackBar.Value);
                // The slider holds step positions from Minimum: (1.3 - 0.5) / 0.25 = 3.2 becomes
                // 3. The control's own Value stays 1.3 rather than snapping to 1.25.
                Assert.Equal(3, slider.Value);
                // The slider range is (2 - 0.5) / 0.25 = 6 steps.
                Assert.Equal(6, slider.Maximum);

                trackBar.Value = 5;
                // 5 is above Maximum, so it is clamped to 2 on both the control and the spin
                // editor.
                Assert.Equal(2, trackBar.Value);
                Assert.Equal(2m, spin.Value);

                object sender = null;
                trackBar.ValueChanged += s => sender = s;
                slider.Value = 2;
                // Slider position 2 maps back to 0.5 + 2 * 0.25 = 1.0.
                Assert.Equal(1.0, trackBar.Value);
                Assert.Equal(1.0m, spin.Value);
                // The event passes the TrackBarDouble itself, not its inner slider.
                Assert.Same(trackBar, sender);
            }
        }

        [Fact]
        public void TrackBarDoubleReturnRoundsTheSpinValueToTheNearerStep()
        {
            using (TrackBarDouble trackBar = new TrackBarDouble { Minimum = 0.5, Maximum = 2, Step = 0.25 })
            {
                var spin = Part<DevExpress.XtraEditors.SpinEdit>(trackBar, "m_spinValue");
                spin.Value = 0.9m;
                // Typing a value takes it as it is, even off a step.
                Assert.Equal(0.9, trackBar.Value, 6);

                Raise(spin, "OnKeyDown", new KeyEventArgs(Keys.Return));
                // Return snaps the value to a step: (0.9 - 0.5) / 0.25 = 1.6 rounds to step 2,
                // which is 0.5 + 2 * 0.25 = 1.0, and the slider moves to that position.
                Assert.Equal(1.0, trackBar.Value, 6);
                Assert.Equal(2, Part<DevExpress.XtraEditors.TrackBarControl>(trackBar, "m_trackBarValue").Value);
            }
        }

        [Fact]
        public void ImageNavigatorShowsMarkersOneBasedAndIgnoresCurrentOutOfRange()
        {
            using (ImageNavigator navigator = new ImageNavigator { Number = 100 })
            {
                navigator.MarkerBegin = 10;
                navigator.Current = 40;
                Assert.Equal(10, navigator.MarkerBegin);
                Assert.Equal(40, navigator.Current);

                navigator.Current = 150;
                // Positions are one-based, so both 150 (above Number) and 0 are ignored.
                navigator.Current = 0;
                Assert.Equal(40, navigator.Current);

                // Shrinking Number pulls Current from 40, and the end marker, down to the new last
                // image, 30.
                navigator.Number = 30;
                Assert.Equal(30, navigator.Current);
                Assert.Equal(30, navigator.MarkerEnd);

                // Current one past the new number, and the end marker past it, move to it.
                navigator.Number = 100;
                navigator.Current = 31;
                navigator.MarkerEnd = 80;
                navigator.Number = 30;
                Assert.Equal(30, navigator.Current);
                Assert.Equal(30, navigator.MarkerEnd);
            }
        }

        [Fact]
        public void ImageNavigatorClickSelectsAnImageOnlyWhenItChanges()
        {
            using (ImageNavigator navigator = new ImageNavigator { Size = new Size(235, 79), Number = 100 })
            {
                int selected = 0;
                navigator.ValueSelected += sender => selected++;

                // With a width of 235 and 100 images, x 117 falls on image 50.
                Raise(navigator, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 117, 40, 0));
                Assert.Equal(50, navigator.Current);
                Assert.Equal(1, selected);

                // A second click on the image that is already current must not raise ValueSelected
                // again.
                Raise(navigator, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 117, 40, 0));
                Assert.Equal(1, selected);
            }
        }

        [Fact]
        public void ImageNavigatorDraggedBeginStaysBeforeTheEnd()
        {
            using (Navigator navigator = new Navigator { Size = new Size(235, 79), Number = 100, Current = 40, MarkerBegin = 10, MarkerEnd = 80 })
            {
                int changes = 0;
                navigator.MarkerBeginChanged += sender => changes++;
                // Drawing first lays out the markers that the mouse moves below are checked
                // against.
                navigator.Paint();

                // Hovering over the begin marker (drawn at x 21) picks it; dragging then moves it.
                Raise(navigator, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 20, 40, 0));
                Raise(navigator, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 50, 40, 0));
                // A hover with no button pressed only picks the marker. The drag to x 50 then
                // moves it to 22.
                Assert.Equal(22, navigator.MarkerBegin);

                Raise(navigator, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 220, 40, 0));
                // Dragging far right stops the begin marker at 79, one below the end marker's 80.
                // The count of 2 shows that only the two drags raised MarkerBeginChanged.
                Assert.Equal(79, navigator.MarkerBegin);
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void ImageNavigatorLetsTheMouseGoWhenThePointerIsOutsideItWithNoButton()
        {
            using (Form form = new Form())
            {
                ImageNavigator navigator = new ImageNavigator { Size = new Size(235, 79), Number = 100 };
                form.Controls.Add(navigator);
                // The form is shown so the navigator has a window handle, which Capture needs.
                form.Show();

                // The pointer entering the current position's label captures the mouse; the label's
                // MouseLeave does not come while the navigator holds it.
                Raise(Part<Label>(navigator, "m_lbCurrentPosition"), "OnMouseEnter", EventArgs.Empty);
                Assert.True(navigator.Capture);

                // y -40 is above the navigator and no button is down, so the navigator releases
                // the mouse.
                Raise(navigator, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 100, -40, 0));
                Assert.False(navigator.Capture);
            }
        }
    }
}
