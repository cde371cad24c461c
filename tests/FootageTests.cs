/*
 * Drives the footage tab, ui_footage, and the group form the way the main window and a user would.
 * It checks the images they show, the settings they store in the Footage, and the tracking
 * results. Footages are built in the test folder from per-pixel grey functions. Open shows a tab
 * and waits for its first bitmap, Until pumps WinForms messages so work posted to the UI thread
 * can run, and Shown waits for a given image number. Private fields, buttons and handlers are
 * reached by reflection through helpers such as Field, Find and Press, and every tab made with
 * Open is closed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velsalor.Project;
using Xunit;
using static Velsalor.Tests.Ui;

namespace Velsalor.Tests
{
    public class FootageTests : FolderTests
    {
        public FootageTests() : base("footage")
        {
        }

        // Frames of one grey value each: 10 * (i + 1).
        private Footage Greys(string name, int frames, int trigger = 0)
        {
            // Frame i is grey 10 x (i + 1), so image 0 is 10 rather than black, and any shown
            // image can be told apart by one pixel.
            return NewFootage(name, 16, 12, frames, 1000, (i, x, y) => 10 * (i + 1), trigger);
        }

        // Pumps messages until done holds, for at most 10 s.
        private static bool Until(Func<bool> done)
        {
            int start = Environment.TickCount;
            while (!done())
            {
                // Returns false after 10 s, so a wait that never ends fails its assertion instead
                // of hanging.
                if (Environment.TickCount - start > 10000)
                    return false;
                // The test holds the UI thread, so DoEvents runs pending messages such as timer
                // ticks and invoked calls between checks.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        // The footage tab as the main window opens it, shown, with its first image on screen.
        private static ui_footage Open(Footage footage)
        {
            // The first bitmap arrives from the tab's image reading rather than from the
            // constructor, so the tab is shown and then waited on.
            ui_footage tab = new ui_footage(footage, false, 0, 0, null);
            tab.Show();
            Assert.True(Until(() => tab.ImageView().ShownBitmap() != null));
            return tab;
        }

        // The image the tab shows once it shows image_no.
        private static Bitmap Shown(ui_footage tab, long image_no)
        {
            // The number and ImageShown are awaited first and the bitmap in a second wait, so the
            // bitmap returned belongs to image_no.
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

        /// <summary>
        /// With four images, three steps show 20, 30 and 40 at images 1..3. One more step from the
        /// last image goes back to image 0, the set in here, and a step back from there returns to
        /// 3.
        /// </summary>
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

        [Fact]
        public void AnImageChosenOnTheNavigatorIsShownWhilePlaybackIsStopped()
        {
            ui_footage tab = Open(Greys("choose", 4));
            try
            {
                // The navigator's private SetCurrent takes an x position. Passing its full width,
                // the test expects image 2, grey 30, to be shown while nothing plays.
                Velsalor.Controls.ImageNavigator navigator = Field<Velsalor.Controls.ImageNavigator>(tab.ImageView(), "m_navigator");
                navigator.GetType().GetMethod("SetCurrent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(navigator, new object[] { navigator.Width });
                Assert.Equal(30, Shown(tab, 2).GetPixel(3, 3).R);
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void PlayRunsUpToTheLastImageAndNeverPastIt()
        {
            ui_footage tab = Open(Greys("play", 6));
            try
            {
                long last = -1;
                bool past = false;
                // Half speed leaves time to sample ImageNumber between steps, and past records
                // whether any sample went beyond image 5, the last of 6.
                tab.SetPlayBackSpeed(0.5);
                tab.Play();
                Assert.True(Until(() => { last = tab.ImageView().ImageNumber(); past |= last > 5; return last == 5; }));
                tab.Stop();
                // Stop only asks the playback thread to end, so the test waits for its stopped
                // flag before checking and closing.
                Assert.True(Until(() => Field<bool>(tab, "m_is_playback_thread_stopped")));
                Assert.False(past);
            }
            finally
            {
                Close(tab);
            }
        }

        // The image processing panel as the tab shows it, and a frame 40 .. 140 grey.
        private ui_image_processing Processing(ui_footage tab)
        {
            // The button field is read twice by reflection, once to find PerformClick and once as
            // the object to invoke it on. The click shows the panel before its field is read.
            tab.GetType().GetField("m_rbtnImageProcessing", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tab).GetType().GetMethod("PerformClick").Invoke(
                tab.GetType().GetField("m_rbtnImageProcessing", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tab), null);
            return Field<ui_image_processing>(tab, "m_uiImageProcessing");
        }

        [Fact]
        public void BrightnessFromTheProcessingPanelLightensTheShownFrameAndIsKept()
        {
            Footage footage = NewFootage("bright", 16, 12, 1, 1000, (i, x, y) => 40 + 10 * (x % 11));
            ui_footage tab = Open(footage);
            try
            {
                // The DevExpress track bar inside the application's TrackBar is set directly, as a
                // drag would set it, and the footage's Brightness is expected to follow at once.
                Field<DevExpress.XtraEditors.TrackBarControl>(Field<Velsalor.Controls.TrackBar>(Processing(tab), "m_trackBarBrightness"), "m_trackBarValue").Value = 20;
                Assert.Equal(20, footage.ProcessingParameter().Brightness());
                Bitmap bmp = null;
                // Waits until pixel (0, 0) leaves its raw value of 40, that is, until a
                // reprocessed frame is on screen.
                Assert.True(Until(() => (bmp = tab.ImageView().ShownBitmap()) != null && bmp.GetPixel(0, 0).R != 40));
                // 20 of 100 adds 51 to every value, up to white.
                Assert.Equal(40 + 51, bmp.GetPixel(0, 0).R);
                // Column 10 has grey 40 + 10 x 10 = 140, and 140 + 51 = 191.
                Assert.Equal(140 + 51, bmp.GetPixel(10, 5).G);
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void FalseColourPaintsAMonoFrameWithThePalette()
        {
            // Columns 0..3 are 0, columns 4..7 are 255 and the rest are 128, so both ends and the
            // middle of the palette are sampled.
            Footage footage = NewFootage("false", 16, 12, 1, 1000, (i, x, y) => x < 4 ? 0 : x < 8 ? 255 : 128);
            ui_footage tab = Open(footage);
            try
            {
                ComboBox palettes = Field<ComboBox>(Processing(tab), "m_icbFalseColor");
                // Picking index 1 in the combo is stored as FalseColor 1 in the footage's
                // processing parameters.
                palettes.SelectedIndex = 1;
                Assert.Equal(1, footage.ProcessingParameter().FalseColor());
                Bitmap bmp = null;
                // Column 9 is raw 128, and its green leaving 128 shows that the palette frame is
                // on screen.
                Assert.True(Until(() => (bmp = tab.ImageView().ShownBitmap()) != null && bmp.GetPixel(9, 0).G != 128));
                // The rainbow runs black, blue, cyan, green, yellow, red to white.
                Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), bmp.GetPixel(1, 1).ToArgb());
                Assert.Equal(Color.FromArgb(255, 255, 255).ToArgb(), bmp.GetPixel(5, 1).ToArgb());
                Color middle = bmp.GetPixel(10, 1);
                // Grey 128 falls in the palette's green band: green near 255, with red and blue
                // near 0.
                Assert.True(middle.G > 250 && middle.R < 10 && middle.B < 10, middle.ToString());
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void EdgeDetectionLeavesOnlyTheEdgeBetweenDarkAndBright()
        {
            // Columns 0..11 are 20 and columns 12..23 are 200, giving one vertical step between x
            // = 11 and x = 12.
            Footage footage = NewFootage("edges", 24, 16, 1, 1000, (i, x, y) => x < 12 ? 20 : 200);
            ui_footage tab = Open(footage);
            try
            {
                ui_image_processing panel = Processing(tab);
                Field<Velsalor.Controls.TrackBar>(panel, "m_trackBarEdgeDetectionLowerThreshold").Value = 50;
                Field<CheckBox>(panel, "m_chkEdgeDetectionActivate").Checked = true;
                Assert.True(footage.ProcessingParameter().EdgeDetectionActive());
                Bitmap bmp = null;
                // Column 20 lies in the bright half, so once it reads 0 the edge image has
                // replaced the raw one.
                Assert.True(Until(() => (bmp = tab.ImageView().ShownBitmap()) != null && bmp.GetPixel(20, 8).R == 0));
                for (int x = 0; x < 24; x++)
                {
                    bool edge = bmp.GetPixel(x, 8).R == 255;
                    // Along row 8 only x = 11 and x = 12, the columns on each side of the step,
                    // may be white.
                    Assert.True(edge == (x == 11 || x == 12), "x " + x);
                }
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void TextLogoAndSequenceParameterOverlaysAreDrawnAtTheirPositions()
        {
            // DrawFootage is static and paints the footage's overlays onto a plain bitmap, so no
            // tab is opened here.
            Footage footage = NewFootage("overlays", 120, 80, 1, 1000, (i, x, y) => 0);
            OverlayText text = new OverlayText("title", "MMMM", 60, 5);
            text.Color(Color.White);
            text.Font(new Font(FontFamily.GenericSansSerif, 10));
            footage.AddOverlay(text);
            OverlayLogo logo = new OverlayLogo();
            using (Bitmap red = new Bitmap(8, 8))
            {
                using (Graphics g = Graphics.FromImage(red))
                    g.Clear(Color.Red);
                logo.Image(red);
            }
            logo.PosX(10);
            logo.PosY(20);
            logo.Width(8);
            logo.Height(8);
            footage.AddOverlay(logo);
            OverlaySequenceParameter info = new OverlaySequenceParameter();
            info.PosX(60);
            info.PosY(45);
            info.NumberOfImages(true);
            info.Color(Color.White);
            info.Font(new Font(FontFamily.GenericSansSerif, 8));
            footage.AddOverlay(info);
            using (Bitmap bmp = new Bitmap(120, 80))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.Black);
                ui_image_view.DrawFootage(bmp, footage, 0, 0);
                // The logo covers x 10..17 and y 20..27. (13, 23) lies inside it, (9, 23) just
                // left of it and (13, 29) below it.
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(13, 23).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(9, 23).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(13, 29).ToArgb());
                // The text and the image count ("Image: 1/1") lie right of and below their
                // positions, nowhere left of them.
                int text_lit = 0, info_lit = 0, outside = 0;
                // Scanning starts at x = 30, right of the logo, so its red pixels don't count. Any
                // bright pixel left of x = 60, or above y = 5, counts as outside.
                for (int y = 0; y < 80; y++)
                    for (int x = 30; x < 120; x++)
                        if (bmp.GetPixel(x, y).R > 128)
                        {
                            if (x < 60) outside++;
                            else if (y >= 5 && y < 45) text_lit++;
                            else if (y >= 45) info_lit++;
                            else outside++;
                        }
                // More than 20 lit pixels in each band shows that both were drawn, without
                // depending on the font's exact shape.
                Assert.True(text_lit > 20, "text " + text_lit);
                Assert.True(info_lit > 20, "info " + info_lit);
                Assert.Equal(0, outside);
            }
        }

        [Fact]
        public void OverlayListHidesAndDeletesTheOverlayOfTheRowItActsOn()
        {
            Footage footage = Greys("listed", 2);
            OverlayText first = new OverlayText("first", "A", 1, 1);
            OverlayText second = new OverlayText("second", "B", 5, 5);
            footage.AddOverlay(first);
            footage.AddOverlay(second);
            ui_footage tab = Open(footage);
            try
            {
                // The ribbon button opens the overlay list that the following steps act on.
                Field<DevExpress.XtraBars.BarItem>(tab, "m_rbtnOverlayShowList").PerformClick();
                CheckedListBox list = Find<CheckedListBox>(tab, "m_chklistOverlays");
                list.SelectedIndex = -1;

                // The second row's box is cleared while no row is selected, then Delete is
                // chosen in the overlay menu.
                list.SetItemChecked(1, false);
                // Clearing row 1's box hides only the second overlay.
                Assert.True(first.IsShown());
                Assert.False(second.IsShown());
                Click(Field<ToolStripMenuItem>(tab, "m_cmbtnOverlaysDelete"));

                // Delete removes the second overlay, the row acted on last, from both the footage
                // and the list, and the first stays at index 0.
                Assert.Equal(1, footage.GetNumberOfOverlays());
                Assert.Same(first, footage.GetOverlay(0));
                Assert.Equal(new[] { "first" }, list.Items.Cast<object>().Select(item => item.ToString()));
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void AGroupShowsEachFootageAtTheSameDistanceFromItsTrigger()
        {
            // Triggers at image 2 and image 5; the group is aligned on the later one.
            Footage early = Greys("early", 6, 2);
            Footage late = Greys("late", 8, 5);
            // The group has 11 images and is aligned on trigger 5. Group image p maps to early
            // image p - 3 and to late image p, so p = 6 gives 3 and 6. p = 10 gives early image 7,
            // past its 6 images, so -1, and a group image of -1 also maps to -1.
            FootageGroup group = new FootageGroup("group", 11, 5);
            group.Add(early);
            group.Add(late);
            using (ui_footage_group form = new ui_footage_group(group, null))
            {
                form.Show();
                List<ui_footage> tabs = Field<List<ui_footage>>(form, "m_listUIFootages");
                Assert.Equal(3, tabs[0].FootageImageNumber(6));
                Assert.Equal(6, tabs[1].FootageImageNumber(6));
                Assert.Equal(-1, tabs[0].FootageImageNumber(10));
                Assert.Equal(-1, tabs[1].FootageImageNumber(-1));
                // Selecting group image 6 makes each tab show its mapped image: early image 3 is
                // grey 40 and late image 6 is grey 70.
                form.OnFootagePlayBackSelectImage(form, 6);
                Assert.Equal(10 * (3 + 1), Shown(tabs[0], 6).GetPixel(3, 3).R);
                Assert.Equal(10 * (6 + 1), Shown(tabs[1], 6).GetPixel(3, 3).R);
                // Past the early footage's end its tab is black.
                form.OnFootagePlayBackSelectImage(form, 10);
                Assert.Equal(0, Shown(tabs[0], 10).GetPixel(3, 3).R);
                // Playback started now goes on from the image chosen.
                Assert.Equal(10, Field<SequenceGroupParameter>(form, "m_footage_group_parameter").current_image);
            }
        }

        [Fact]
        public void TrackingForwardFollowsTheMarkerToSetOutAndStopsTheMarkerThere()
        {
            // A bright 6 x 6 square on dark images, 4 pixels further right on each.
            Footage footage = NewFootage("track", 120, 90, 5, 1000, (i, x, y) => x >= 20 + 4 * i && x < 26 + 4 * i && y >= 30 && y < 36 ? 255 : 20);
            // The marker starts at (23, 33) inside the square on image 0. The square's left edge
            // moves 20, 24 .. 36, so the marker is expected at 23 + 4 i.
            Tracking.TrackingMarker marker = new Tracking.TrackingMarker(23, 33, 1);
            footage.AddTrackingObject(marker);
            ui_footage tab = Open(footage);
            try
            {
                object activate = tab.GetType().GetField("m_rbtnTrackingActivate", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tab);
                activate.GetType().GetMethod("PerformClick").Invoke(activate, null);
                Assert.NotNull(Field<ui_tracking_data>(tab, "m_uiTrackingData"));
                // Tracking runs while Until pumps messages, and m_tracking_started turning false
                // marks its end.
                tab.TrackingStartForward();
                // Export, which stops the image reading that tracking waits on, is greyed.
                Assert.False(Field<DevExpress.XtraBars.BarButtonItem>(tab, "m_rbtnFootageExportVideo").Enabled);
                Assert.True(Until(() => !Field<bool>(tab, "m_tracking_started")));
                Assert.True(Field<DevExpress.XtraBars.BarButtonItem>(tab, "m_rbtnFootageExportVideo").Enabled);
                // Forward tracking stops at set out, the last of 5 images, and leaves the tab
                // there.
                Assert.Equal(4, tab.CurrentImageNo());
                for (int i = 0; i < 5; i++)
                    Assert.Equal(23.0 + 4 * i, marker.GetTrajectoryPoint(i).X, 6);
                // IndexStart 0 and IndexStop 5 cover all five images, so the stop index is one
                // past the last image here.
                Assert.Equal(0, marker.IndexStart);
                Assert.Equal(5, marker.IndexStop);
                Assert.True(Field<DevExpress.XtraBars.Docking.DockPanel>(tab, "m_dockPanelTrackingObjects").Enabled);
            }
            finally
            {
                Close(tab);
            }
        }

        // Presses the tab's Tracking Activate button.
        private static void ActivateTracking(ui_footage tab)
        {
            object activate = tab.GetType().GetField("m_rbtnTrackingActivate", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tab);
            activate.GetType().GetMethod("PerformClick").Invoke(activate, null);
        }

        private static List<ui_tracking_data_view> DataViewTabs(ui_footage tab)
        {
            // The list of data view tabs is a private field of the tracking data panel, which is
            // itself a private field of the tab.
            return Field<List<ui_tracking_data_view>>(Field<ui_tracking_data>(tab, "m_uiTrackingData"), "m_list_data_view_tabs");
        }

        [Fact]
        public void AfterTrackingAMarkerWithoutDataTheChartHoldsTheTrackedPointsWithinItsXRange()
        {
            Footage footage = NewFootage("chart", 120, 90, 5, 1000, (i, x, y) => x >= 20 + 4 * i && x < 26 + 4 * i && y >= 30 && y < 36 ? 255 : 20);
            Tracking.TrackingMarker marker = new Tracking.TrackingMarker(23, 33, 1);
            footage.AddTrackingObject(marker);
            Tracking.TrackingDataView data_view = new Tracking.TrackingDataView();
            // The data view holds options for this marker only, keyed by its Guid, so its chart
            // has a series for the marker before any data exists.
            data_view.Add(new Tracking.TrackingDataOptionsMarker(marker.Guid));
            footage.AddTrackingDataView(data_view);
            ui_footage tab = Open(footage);
            try
            {
                ActivateTracking(tab);
                tab.TrackingStartForward();
                Assert.True(Until(() => !Field<bool>(tab, "m_tracking_started")));
                ui_tracking_data_view view = DataViewTabs(tab)[0];
                // Get picks the series for the marker's X value, which after tracking holds one
                // point per image.
                DevExpress.XtraCharts.SeriesPointCollection points = Field<Tracking.ChartSeriesList>(view, "m_chart_series").Get(marker, Tracking.TrackingOptionValue.X).Series.Points;
                Assert.Equal(5, points.Count);
                object range = ((DevExpress.XtraCharts.XYDiagram)Field<DevExpress.XtraCharts.ChartControl>(view, "m_chartControl").Diagram).AxisX.WholeRange;
                // MinValue and MaxValue of the whole range are non-public and are read by
                // reflection. The first and last points are expected on the range's two ends.
                Func<string, double> limit = name => (double)range.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(range);
                Assert.Equal(limit("MinValue"), points[0].NumericalArgument, 9);
                Assert.Equal(limit("MaxValue"), points[4].NumericalArgument, 9);
                // Point 4 is image 4, at X = 23 + 4 x 4 = 39.
                Assert.Equal(23.0 + 16, points[4].Values[0], 6);
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void ADataViewAddedWithItsButtonShowsTheCurrentImageLineOnceItsTypeIsPicked()
        {
            Footage footage = NewFootage("line", 120, 90, 5, 1000, (i, x, y) => x >= 20 + 4 * i && x < 26 + 4 * i && y >= 30 && y < 36 ? 255 : 20);
            ui_footage tab = Open(footage);
            try
            {
                ActivateTracking(tab);
                // A marker and an angle are added, so the view added below has two object types to
                // choose from.
                Add(tab, footage, Tracking.Type.TrackingMarker, 23, 33);
                Add(tab, footage, Tracking.Type.Angle, 60, 60);
                tab.TrackingStartForward();
                Assert.True(Until(() => !Field<bool>(tab, "m_tracking_started")));
                // The first image, at 0 s, is shown before the view is added.
                tab.SkipToBegin();
                DevExpress.XtraCharts.ConstantLine first = Field<DevExpress.XtraCharts.ConstantLine>(DataViewTabs(tab)[0], "m_clCurrentImage");
                Assert.True(Until(() => first.AxisValue != null && System.Convert.ToDouble(first.AxisValue) == 0.0));
                // The add button on the first view's toolbar creates the second view.
                Click(Field<ToolStripButton>(DataViewTabs(tab)[0], "m_tsbtnAddTrackingDataView"));
                // With two types the new view shows none until one is picked.
                ui_tracking_data_view view = DataViewTabs(tab)[1];
                ComboBox types = Field<ComboBox>(view, "m_cbTrackingObjectTypes");
                Assert.Equal(-1, types.SelectedIndex);
                // The item is found by its stored value, the TrackingMarker type, not by its
                // position in the list.
                types.SelectedIndex = types.Items.IndexOf(types.Items.Cast<Velsalor.DotNet.WinForm.ComboBoxItem>().Single(item => item.Value() == (int)Tracking.Type.TrackingMarker));
                DevExpress.XtraCharts.ConstantLine line = Field<DevExpress.XtraCharts.ConstantLine>(view, "m_clCurrentImage");
                Assert.Contains(line, ((DevExpress.XtraCharts.XYDiagram)Field<DevExpress.XtraCharts.ChartControl>(view, "m_chartControl").Diagram).AxisX.ConstantLines);
                // The line is at the shown image as soon as the type is picked.
                Assert.True(line.Visible && line.AxisValue != null && System.Convert.ToDouble(line.AxisValue) == 0.0);
            }
            finally
            {
                Close(tab);
            }
        }

        // Adds a tracking object of type at (x, y) as a click on the image does.
        private static Tracking.TrackingObject Add(ui_footage tab, Footage footage, Tracking.Type type, int x, int y)
        {
            tab.GetType().GetMethod("AddTrackingObject", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tab, new object[] { type, x, y });
            // The object just added is taken as the footage's last tracking object.
            return footage.GetTrackingObject(footage.GetNumberOfTrackingObjects() - 1);
        }

        [Fact]
        public void AnAngleAddedAfterItsMarkersHasItsValuesOnceTrackingEnds()
        {
            // A still square at (20, 60) and one at (20, 20) moving 4 pixels right on each image.
            Footage footage = NewFootage("angle", 120, 90, 5, 1000, (i, x, y) => (x >= 20 && x < 26 && y >= 60 && y < 66) || (x >= 20 + 4 * i && x < 26 + 4 * i && y >= 20 && y < 26) ? 255 : 20);
            ui_footage tab = Open(footage);
            try
            {
                ActivateTracking(tab);
                Tracking.TrackingObject vertex = Add(tab, footage, Tracking.Type.TrackingMarker, 23, 63);
                Tracking.TrackingObject end = Add(tab, footage, Tracking.Type.TrackingMarker, 23, 23);
                // Its third point stays 100 pixels right of the vertex.
                Tracking.Angle angle = (Tracking.Angle)Add(tab, footage, Tracking.Type.Angle, 23, 63);
                // The angle's first point follows the moving marker, and its second sits on the
                // still marker at the vertex.
                angle.P1 = (Tracking.Point)end;
                angle.P2 = (Tracking.Point)vertex;
                tab.TrackingStartForward();
                Assert.True(Until(() => !Field<bool>(tab, "m_tracking_started")));
                for (int i = 0; i < 5; i++)
                    Assert.Equal(Math.Atan2(40, 4 * i) * 180 / Math.PI, angle.GetTrackingDataSet(i).Angle, 6);
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void TrackingAgainFromTheFirstImageStartsWhereTheMarkerIsOnIt()
        {
            // The square moves 2 pixels per image, so on image 4 the marker ends at 31.
            Footage footage = NewFootage("again", 120, 90, 5, 1000, (i, x, y) => x >= 20 + 2 * i && x < 26 + 2 * i && y >= 30 && y < 36 ? 255 : 20);
            Tracking.TrackingMarker marker = new Tracking.TrackingMarker(23, 33, 1);
            footage.AddTrackingObject(marker);
            ui_footage tab = Open(footage);
            try
            {
                ActivateTracking(tab);
                // The second run starts on image 0 again and is expected to begin from the
                // marker's place there, 23, not from 31 where the first run left it. Both runs
                // give 23 + 2 i.
                for (int run = 0; run < 2; run++)
                {
                    tab.SkipToBegin();
                    tab.TrackingStartForward();
                    Assert.True(Until(() => !Field<bool>(tab, "m_tracking_started")));
                    for (int i = 0; i < 5; i++)
                        Assert.Equal(23.0 + 2 * i, marker.GetTrajectoryPoint(i).X, 6);
                }
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void ATrackedMarkerMovedInItsDialogIsDrawnAndTrackedFromItsNewPlace()
        {
            // A square moving 2 pixels right on each image and a still one at (80, 60).
            Footage footage = NewFootage("moved", 120, 90, 5, 1000, (i, x, y) => (x >= 20 + 2 * i && x < 26 + 2 * i && y >= 30 && y < 36) || (x >= 80 && x < 86 && y >= 60 && y < 66) ? 255 : 20);
            Tracking.TrackingMarker marker = new Tracking.TrackingMarker(23, 33, 1);
            footage.AddTrackingObject(marker);
            ui_footage tab = Open(footage);
            using (Timer timer = new Timer { Interval = 20 })
            try
            {
                ActivateTracking(tab);
                tab.TrackingStartForward();
                Assert.True(Until(() => !Field<bool>(tab, "m_tracking_started")));
                tab.SkipToBegin();
                Shown(tab, 0);
                // The WinForms timer ticks inside the dialog's message loop, so it can fill in 83
                // and 63 and press OK while the edit click below has not returned.
                timer.Tick += delegate
                {
                    foreach (Form form in System.Windows.Forms.Application.OpenForms)
                        if (form is ui_tracking_object_tracking_marker dialog && dialog.Visible)
                        {
                            Find<TextBox>(dialog, "m_tbPositionX").Text = "83";
                            Find<TextBox>(dialog, "m_tbPositionY").Text = "63";
                            Click(Find<Button>(dialog, "m_btnOk"));
                            return;
                        }
                };
                timer.Start();
                Press(tab, "m_rbtnTrackingObjects");
                Field<DevExpress.XtraEditors.ListBoxControl>(tab, "m_listTrackingObjects").SelectedIndex = 0;
                // The timer started above handles the dialog this click opens.
                Click(Field<ToolStripButton>(tab, "m_tsbtnEditTrackingObject"));
                timer.Stop();
                // The left side of its box is drawn around (83, 63) on image 0.
                Assert.True(Until(() => tab.ImageView().ShownBitmap().GetPixel(73, 63) != Color.FromArgb(20, 20, 20)));
                tab.TrackingStartForward();
                Assert.True(Until(() => !Field<bool>(tab, "m_tracking_started")));
                for (int i = 0; i < 5; i++)
                    Assert.Equal(83.0, marker.GetTrajectoryPoint(i).X, 6);
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void TrackingBackwardKeepsTheMarkersDataUpToTheImageItStartedOn()
        {
            Footage footage = NewFootage("back", 120, 90, 5, 1000, (i, x, y) => x >= 20 + 2 * i && x < 26 + 2 * i && y >= 30 && y < 36 ? 255 : 20);
            // The marker starts at 31, where the square's left edge 20 + 2 x 4 = 28 puts it on the
            // last image.
            Tracking.TrackingMarker marker = new Tracking.TrackingMarker(31, 33, 1);
            footage.AddTrackingObject(marker);
            ui_footage tab = Open(footage);
            try
            {
                ActivateTracking(tab);
                tab.SkipToEnd();
                tab.TrackingStartBackward();
                Assert.True(Until(() => !Field<bool>(tab, "m_tracking_started")));
                // Backward tracking runs to image 0 and leaves the tab there, while the marker's
                // range still spans 0 to 5.
                Assert.Equal(0, tab.CurrentImageNo());
                Assert.Equal(0, marker.IndexStart);
                Assert.Equal(5, marker.IndexStop);
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void AMarkerAddedAfterTrackingIsActivatedGetsADataViewTabAndIsDrawnAtOnce()
        {
            // Every pixel is 20, so any other value at (60, 45) comes from the drawn object.
            ui_footage tab = Open(NewFootage("first", 120, 90, 3, 1000, (i, x, y) => 20));
            try
            {
                ActivateTracking(tab);
                // There is no data view tab before any object exists, and adding a marker creates
                // exactly one.
                Assert.Empty(DataViewTabs(tab));
                tab.GetType().GetMethod("AddTrackingObject", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tab, new object[] { Tracking.Type.TrackingMarker, 60, 45 });
                Assert.Single(DataViewTabs(tab));
                Assert.True(Until(() => tab.ImageView().ShownBitmap().GetPixel(60, 45) != Color.FromArgb(20, 20, 20)));
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void AMeasurementAddedByAClickIsDrawnWithoutAnotherImage()
        {
            ui_footage tab = Open(NewFootage("measure", 120, 90, 3, 1000, (i, x, y) => 20));
            try
            {
                // AddMeasurement is private and is called with the point type and image
                // coordinates. The wait below only pumps messages and does not step to another
                // image.
                tab.GetType().GetMethod("AddMeasurement", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tab, new object[] { Measurement.Type.Point, 60, 45 });
                Assert.True(Until(() => tab.ImageView().ShownBitmap().GetPixel(60, 45) != Color.FromArgb(20, 20, 20)));
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void TheViewShowsThumbnailsSpreadOverTheFootage()
        {
            ui_footage tab = Open(Greys("thumbs", 40));
            try
            {
                Assert.True(Until(() => tab.ImageView().ThumbnailsShown() == ui_image_view.ThumbnailCount));
            }
            finally
            {
                Close(tab);
            }
        }

        // The read thread shows the first image while the tab is being shown; the view is placed on the UI thread.
        [Fact]
        public void TheFirstImageReadBeforeTheTabIsShownIsPlacedOnTheUiThread()
        {
            // The tab is created but not shown, yet the wait below expects a first bitmap from its
            // reading.
            ui_footage tab = new ui_footage(Greys("first", 2), false, 0, 0, null);
            int thread = 0;
            // The handler records the thread that raises ImageIsShown, and the test expects this
            // to be its own UI thread once the tab is shown.
            tab.ImageView().ImageIsShown += delegate { thread = Environment.CurrentManagedThreadId; };
            try
            {
                Assert.True(Until(() => tab.ImageView().ShownBitmap() != null));
                // The bitmap an image read before the tab is shown replaces is let go at once.
                Bitmap first = tab.ImageView().ShownBitmap();
                tab.Play();
                Assert.True(Until(() => tab.ImageView().ShownBitmap() != first));
                // Reading Width of a disposed Bitmap throws ArgumentException, so this checks that
                // the first bitmap was disposed once it was replaced.
                Assert.Throws<ArgumentException>(() => first.Width);
                tab.Show();
                Assert.True(Until(() => thread != 0));
                Assert.Equal(Environment.CurrentManagedThreadId, thread);
            }
            finally
            {
                Close(tab);
            }
        }

        private static void Press(ui_footage tab, string button)
        {
            // PerformClick runs the ribbon item's click handlers as a user's click would.
            object item = tab.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tab);
            item.GetType().GetMethod("PerformClick").Invoke(item, null);
        }

        [Fact]
        public void RotatingAndMirroringTurnTheShownImageAndAreKeptInTheFootage()
        {
            // Grey rising to the right, 16 x 12.
            Footage footage = NewFootage("turn", 16, 12, 1, 1000, (i, x, y) => 10 * x);
            ui_footage tab = Open(footage);
            try
            {
                // Rotating right 90 degrees turns the 16 x 12 image into 12 x 16 and is stored as
                // DisplayRotation 90.
                Press(tab, "m_rbtnImageRotateRight_90");
                Assert.Equal(90.0, footage.DisplayRotation());
                Bitmap bmp = null;
                Assert.True(Until(() => (bmp = tab.ImageView().ShownBitmap()) != null && bmp.Width == 12));
                // Turned clockwise, the image's left column is now its top row.
                Assert.Equal(0, bmp.GetPixel(5, 0).R);
                // The bottom row comes from the original right column, x = 15, which is grey 150.
                Assert.Equal(150, bmp.GetPixel(5, 15).R);
                Press(tab, "m_rbtnImageMirrorHorizontal");
                Assert.True(footage.DisplayMirrorHorizontal());
                // The wait ends when the top row is no longer the black left column, that is, when
                // the mirrored frame is shown.
                Assert.True(Until(() => (bmp = tab.ImageView().ShownBitmap()) != null && bmp.GetPixel(5, 0).R != 0));
                // Mirrored before it is turned: the right column is now the top row.
                Assert.Equal(150, bmp.GetPixel(5, 0).R);
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void ExportVideoFromTheRibbonRightAfterStopOpensItsDialogAndWritesTheVideo()
        {
            // The folder and codec in the shared configuration are saved here and restored in
            // finally, since the dialog run below may change them.
            Configuration.Application config = Configuration.Application.GetInstance();
            string directory = config.ExportVideoDirectory();
            int codec = config.ExportVideoCodec();
            ui_footage tab = Open(Greys("clip", 6));
            bool opened = false, rescued = false;
            // Were the tab to wait for its threads without end, the dialog would never open:
            // after 30 s the flags are set from here, so the test fails instead of hanging.
            using (System.Threading.Timer watchdog = new System.Threading.Timer(state =>
            {
                rescued = true;
                tab.GetType().GetField("m_is_playback_thread_stopped", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tab, true);
                tab.GetType().GetField("m_is_read_image_thread_stopped", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tab, true);
            }, null, 30000, System.Threading.Timeout.Infinite))
            using (Timer timer = new Timer())
            try
            {
                // Video is greyed while playing; Stop enables it while the playback thread still
                // ends its last step.
                tab.Play();
                // Waits until the playback thread is running, so that Stop below acts on a live
                // thread.
                Assert.True(Until(() => !Field<bool>(tab, "m_is_playback_thread_stopped")));
                tab.Stop();
                timer.Interval = 10;
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in System.Windows.Forms.Application.OpenForms)
                        if (form is ui_export_video dialog && dialog.Visible)
                        {
                            timer.Stop();
                            opened = true;
                            // Cancelling the watchdog as soon as the dialog is seen keeps rescued
                            // false.
                            watchdog.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                            dialog.ExportPath(m_folder);
                            dialog.ExportName("clip");
                            dialog.Codec(0);
                            Click(Find<Button>(dialog, "m_btnOK"));
                            return;
                        }
                };
                timer.Start();
                // The checks after Press expect the dialog and the export to have finished by the
                // time it returns.
                Press(tab, "m_rbtnFootageExportVideo");
                Assert.True(opened && !rescued);
                FFMpegCore.FFProbeFrames frames = FFMpegCore.FFProbe.GetFrames(Path.Combine(m_folder, "clip.avi"));
                Assert.Equal(6, frames.Frames.Count);
                Assert.All(frames.Frames, f => Assert.Equal((16, 12), (f.Width, f.Height)));
                // The tab reads and shows its images again.
                Assert.False(Field<bool>(tab, "m_is_read_image_thread_stopped"));
                tab.NextImage();
                // Image 1 is grey 20, so the tab reads and shows images again after the export.
                Assert.Equal(20, Shown(tab, 1).GetPixel(3, 3).R);
            }
            finally
            {
                Close(tab);
                config.ExportVideoDirectory(directory);
                config.ExportVideoCodec(codec);
            }
        }

        [Fact]
        public void ZoomingInStopsAtTheViewsMaximumAndDisablesZoomIn()
        {
            ui_footage tab = Open(Greys("zoom", 1));
            try
            {
                // Six presses are expected to reach ZoomFactorMax. Zoom in is then disabled while
                // zoom out stays enabled.
                for (int i = 0; i < 6; i++)
                    Press(tab, "m_rbtnFootageZoomIn");
                Assert.Equal(tab.ImageView().ZoomFactorMax(), tab.ImageView().ZoomFactor());
                Assert.False(Field<DevExpress.XtraBars.BarButtonItem>(tab, "m_rbtnFootageZoomIn").Enabled);
                Assert.True(Field<DevExpress.XtraBars.BarButtonItem>(tab, "m_rbtnFootageZoomOut").Enabled);
                Assert.Equal("1600%", Field<ToolStripStatusLabel>(tab, "m_toolStripStatusZoom").Text);
            }
            finally
            {
                Close(tab);
            }
        }

        [Fact]
        public void ZoomingToFitAScrolledViewLeavesNoScrollRange()
        {
            ui_footage tab = Open(NewFootage("scrolled", 320, 240, 1, 1000, (i, x, y) => x));
            try
            {
                Panel scroll = Field<Panel>(tab.ImageView(), "m_scroll");
                for (int i = 0; i < 3; i++)
                    Press(tab, "m_rbtnFootageZoomIn");
                // A position this large is clamped to the furthest scroll offset, so the view is
                // at its bottom right before fitting.
                scroll.AutoScrollPosition = new Point(10000, 10000);
                Press(tab, "m_rbtnFootageZoomFit");
                System.Windows.Forms.Application.DoEvents();
                // After fitting, the scrollable area equals the visible area, so nothing is left
                // to scroll.
                Assert.Equal(scroll.ClientSize, scroll.DisplayRectangle.Size);
                Assert.False(scroll.HorizontalScroll.Visible || scroll.VerticalScroll.Visible);
                // Zoomed in again, the view scrolls.
                Press(tab, "m_rbtnFootageZoomIn");
                scroll.AutoScrollPosition = new Point(0, 10000);
                // AutoScrollPosition reads back negative when the view is scrolled, so Y < 0 shows
                // that it scrolled down after zooming in again.
                Assert.True(scroll.AutoScrollPosition.Y < 0);
            }
            finally
            {
                Close(tab);
            }
        }
    }
}
