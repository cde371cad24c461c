/*
 * Exercises the tracking dialogs, the tracker and the data views through their WinForms controls,
 * which are looked up by name with Find and pressed with Click. Frames writes synthetic footage to
 * a binary file under m_folder, and Tracked builds markers that already have trajectories.
 * TrackedAngle joins three markers into an angle through its dialog and builds a data view over
 * them. The tests then check trajectories, velocities, chart series, table columns and CSV files.
 * A dialog's values take effect only once its OK button is clicked, so every test clicks OK before
 * it reads or tracks anything.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velsalor.DotNet.WinForm;
using Xunit;
using static Velsalor.Tests.Ui;
using T = Velsalor.Tracking;

namespace Velsalor.Tests
{
    /// <summary>
    /// The base class is given the name tracking, and the frame and CSV files below are written
    /// under m_folder.
    /// </summary>
    public class TrackingTests : FolderTests
    {
        public TrackingTests() : base("tracking")
        {
        }

        /// <summary>
        /// Every matching item sets SelectedIndex in turn, so the last match wins. If nothing
        /// matches, the selection is left as it was.
        /// </summary>
        private static void Choose(ListControl box, Func<object, bool> match)
        {
            // Only ComboBox and ListBox items are handled (CheckedListBox is a ListBox), and any
            // other ListControl fails the cast.
            System.Collections.IList items = (box is ComboBox) ? (System.Collections.IList)((ComboBox)box).Items : ((ListBox)box).Items;
            for (int i = 0; i < items.Count; i++)
                if (match(items[i]))
                    box.SelectedIndex = i;
        }

        // A footage of 120 x 90 pixel frames, 2 ms apart: each dark, with a bright 6 x 6 square
        // whose top left corner is at the frame's pair of coordinates.
        private Project.Footage Frames(params int[] xy)
        {
            Directory.CreateDirectory(m_folder);
            string bin = Path.Combine(m_folder, "frames.bin");
            using (BinaryWriter writer = new BinaryWriter(File.Create(bin)))
            {
                // Each image is an 8-byte time followed by 120 x 90 bytes, one row after another;
                // an odd trailing value in xy is ignored.
                for (int i = 0; i < xy.Length / 2; i++)
                {
                    // Times count in microseconds, so image 3 is stamped 6000, which is 6 ms.
                    writer.Write((ulong)(2000 * i));
                    for (int y = 0; y < 90; y++)
                        for (int x = 0; x < 120; x++)
                            writer.Write((byte)((x >= xy[2 * i] && x < xy[2 * i] + 6 && y >= xy[2 * i + 1] && y < xy[2 * i + 1] + 6) ? 255 : 20));
                }
            }
            // The resolution and image count must match the bytes just written; the count is the
            // number of coordinate pairs.
            Project.Footage footage = new Project.Footage();
            footage.ResolutionX(120);
            footage.ResolutionY(90);
            footage.NumberOfImages((uint)(xy.Length / 2));
            footage.SequenceFile(bin);
            return footage;
        }

        // A marker tracked on images 0 to 3, 10 ms apart, starting 1 s after the reference time.
        private static T.TrackingMarker Tracked(string name, params int[] xy)
        {
            // The marker starts at the first pair, and image i is stamped 1000000 + 10000 i, so
            // image 2 gets 1020000.
            T.TrackingMarker marker = new T.TrackingMarker(xy[0], xy[1], 1) { Name = name };
            for (int i = 0; i < xy.Length / 2; i++)
                marker.AddTrajectoryPoint(xy[2 * i], xy[2 * i + 1], 1000000 + 10000 * i);
            marker.IndexStart = 0;
            // IndexStop is one past the last tracked image: four pairs give images 0 to 3 and a
            // stop of 4.
            marker.IndexStop = xy.Length / 2;
            return marker;
        }

        private static DevExpress.XtraCharts.Series Series(Control view, string name)
        {
            // Single throws unless exactly one series carries the name.
            return Find<DevExpress.XtraCharts.ChartControl>(view, "m_chartControl").Series.Cast<DevExpress.XtraCharts.Series>().Single(s => s.Name == name);
        }

        [Fact]
        public void MarkerPlacedInItsDialogIsFollowedByTheTrackerInTheReferenceUnit()
        {
            // With ReferenceValue 100 in mm, the velocity assertions below treat 200 pixels as 100
            // mm.
            T.Reference reference = new T.Reference(0, 0, 1) { Name = "R1", Unit = "mm", ReferenceValue = 100.0 };
            T.TrackingMarker marker = new T.TrackingMarker(0, 0, 1);
            T.Reference other = new T.Reference(0, 0, 1) { Name = "R2" };
            List<T.TrackingObject> objects = new List<T.TrackingObject> { reference, other, marker };
            using (ui_tracking_object_tracking_marker dialog = new ui_tracking_object_tracking_marker(marker, objects))
            {
                Find<TextBox>(dialog, "m_tbPositionX").Text = "23";
                Find<TextBox>(dialog, "m_tbPositionY").Text = "33";
                Find<TextBox>(dialog, "m_tbROIWidth").Text = "20";
                Find<TextBox>(dialog, "m_tbROIHeight").Text = "20";
                // The reference combo's items wrap the objects, so the match compares the wrapped
                // pointer by identity.
                Choose(Find<ComboBox>(dialog, "m_cbReference"), item => ((ComboBoxPtrItem)item).Pointer() == reference);
                Click(Find<Button>(dialog, "m_btnOk"));
            }

            // Images 10 to 14 show the square moving 4 pixels right and 3 down each.
            int[] xy = new int[30];
            for (int i = 0; i < 15; i++)
            {
                // Math.Max keeps images 0 to 9 at 20,30, and image 12 puts the square at 28,36.
                xy[2 * i] = 20 + 4 * Math.Max(0, i - 10);
                xy[2 * i + 1] = 30 + 3 * Math.Max(0, i - 10);
            }
            Project.Footage footage = Frames(xy);

            // Follow runs from image 10 through 14 inclusive and is expected to report all 5 as
            // tracked.
            Assert.Equal(5, new T.Tracker().Follow(marker, footage, 10, 14));
            footage.Close();

            Assert.Equal(10, marker.IndexStart);
            Assert.Equal(15, marker.IndexStop);
            // Image 9 comes before the tracked range, and an untracked point has a negative X.
            Assert.True(marker.GetTrajectoryPoint(9).X < 0);
            for (int i = 0; i < 5; i++)
            {
                // The marker keeps its 3,3 offset inside the square, so image 12 gives 31,39.
                Assert.Equal(23.0 + 4 * i, marker.GetTrajectoryPoint(10 + i).X, 9);
                Assert.Equal(33.0 + 3 * i, marker.GetTrajectoryPoint(10 + i).Y, 9);
            }
            // 200 pixels are 100 mm: 4 and 3 pixels each 2 ms are 1000 and 750 mm/s.
            T.TrackingObjectDataSet.TrackingMarker data = marker.GetTrackingDataSet(13);
            Assert.Equal(1000.0, data.VX, 6);
            Assert.Equal(750.0, data.VY, 6);
            // V is the magnitude of VX and VY: the square root of 1000² + 750² is 1250.
            Assert.Equal(1250.0, data.V, 6);
            Assert.Equal("mm", marker.Unit);

            // Another reference chosen in the dialog takes the marker from the first.
            using (ui_tracking_object_tracking_marker dialog = new ui_tracking_object_tracking_marker(marker, objects))
            {
                Choose(Find<ComboBox>(dialog, "m_cbReference"), item => ((ComboBoxPtrItem)item).Pointer() == other);
                Click(Find<Button>(dialog, "m_btnOk"));
            }
            // Choosing R2 moves the marker's guid to R2's ParentGuid and resets R1's to
            // Guid.Empty.
            Assert.Same(other, marker.Reference);
            Assert.Equal(marker.Guid, other.ParentGuid);
            Assert.Equal(Guid.Empty, reference.ParentGuid);
        }

        [Fact]
        public void TrackerFollowingBackwardsStopsWhereTheMarkerLeavesItsSearchRegion()
        {
            T.TrackingMarker marker = new T.TrackingMarker(23, 33, 1);
            // Image 1 moves the square far from 23,33, while images 0 and 2 hold it in place.
            Project.Footage footage = Frames(20, 30, 90, 70, 20, 30);

            // A start above the stop tracks backwards. Only image 2 is counted, because image 1 no
            // longer holds the square near the marker.
            Assert.Equal(1, new T.Tracker().Follow(marker, footage, 2, 0));
            footage.Close();

            // All three images keep a slot, but images 0 and 1 stay untracked even though image 0
            // shows the square again.
            Assert.Equal(3, marker.NumberOfTrajectoryPoints());
            Assert.True(marker.GetTrajectoryPoint(1).X < 0 && marker.GetTrajectoryPoint(0).X < 0);
            Assert.Equal(23.0, marker.GetTrajectoryPoint(2).X, 9);
            Assert.Equal(2, marker.IndexStart);
            Assert.Equal(3, marker.IndexStop);
        }

        // Vertex, End1 and the given third marker, with the angle A1 between them chosen in its
        // dialog, and a data view that shows the vertex's velocity as well as the angle.
        private static List<T.TrackingObject> TrackedAngle(T.TrackingMarker end3, out T.TrackingDataView data_view)
        {
            // The vertex moves 3,4 each 10 ms, which is 5 pixels, or 500 px/s.
            T.TrackingMarker vertex = Tracked("Vertex", 50, 50, 53, 54, 56, 58, 59, 62);
            T.TrackingMarker end1 = Tracked("End1", 50, 10, 53, 14, 56, 18, 59, 22);
            // This matches the first point's time, so the vertex's times start at 0 s.
            vertex.TimeMarkerReference = 1000000;
            T.Angle angle = new T.Angle(0, 0, 1);
            List<T.TrackingObject> objects = new List<T.TrackingObject> { vertex, end1, end3, angle };
            using (ui_tracking_object_angle dialog = new ui_tracking_object_angle(angle, objects))
            {
                Find<TextBox>(dialog, "m_tbName").Text = "A1";
                Choose(Find<ComboBox>(dialog, "m_cbPoint1"), item => ((ComboBoxPtrItem)item).Pointer() == end1);
                // Point2 is the vertex, and the angle is measured there between End1 and the third
                // marker.
                Choose(Find<ComboBox>(dialog, "m_cbPoint2"), item => ((ComboBoxPtrItem)item).Pointer() == vertex);
                Choose(Find<ComboBox>(dialog, "m_cbPoint3"), item => ((ComboBoxPtrItem)item).Pointer() == end3);
                Click(Find<Button>(dialog, "m_btnOk"));
            }
            // Initialize gets 6, the same count the tests later pass to ui_tracking_data_view, and
            // it is called before CalculateDataSet.
            angle.Initialize(6);
            angle.CalculateDataSet();
            data_view = new T.TrackingDataView();
            T.TrackingDataOptionsMarker options = new T.TrackingDataOptionsMarker(vertex.Guid);
            // Only the vertex has V ticked; the other options keep their defaults, under which AX
            // is off.
            options.V = true;
            data_view.Add(options);
            data_view.Add(new T.TrackingDataOptionsMarker(end1.Guid));
            data_view.Add(new T.TrackingDataOptionsMarker(end3.Guid));
            data_view.Add(new T.TrackingDataOptionsAngle(angle.Guid));
            // The view opens on markers; ShowAngles switches it to angles.
            data_view.SelectedType = T.Type.TrackingMarker;
            return objects;
        }

        private static void ShowAngles(Control view)
        {
            // Items hold the type as an int, so Angle is compared through its enum value.
            Choose(Find<ComboBox>(view, "m_cbTrackingObjectTypes"), item => ((ComboBoxItem)item).Value() == (int)T.Type.Angle);
        }

        [Fact]
        public void DataViewChartsTheVelocityOfAMarkerAndTheAngleBuiltFromTrackedMarkers()
        {
            // The legs turn from 90 to 45 degrees and back while the vertex moves 3 and 4 pixels
            // each image.
            T.TrackingDataView data_view;
            // At image 2 the vertex is at 56,58, End1 at 56,18 and End3 at 96,18. The legs are
            // 0,-40 and 40,-40, so the angle is 45°. At the other images End3 sits 40 pixels right
            // of the vertex, which gives 90°.
            List<T.TrackingObject> objects = TrackedAngle(Tracked("End3", 90, 50, 93, 54, 96, 18, 99, 62), out data_view);

            using (ui_tracking_data_view view = new ui_tracking_data_view(6, objects, data_view, 1000000))
            {
                DevExpress.XtraCharts.Series speed = Series(view, "Vertex V [px/s]");
                Assert.True(speed.Visible);
                // Arguments are seconds from the reference 1000000 µs: image 1's 1010000 becomes
                // 0.01.
                Assert.Equal(new[] { 0.0, 0.01, 0.02, 0.03 }, speed.Points.Select(p => Math.Round(p.NumericalArgument, 9)));
                // The first image shows 0, and each later one covers 5 pixels in 0.01 s, which is
                // 500.
                Assert.Equal(new[] { 0.0, 500.0, 500.0, 500.0 }, speed.Points.Select(p => Math.Round(p.Values[0], 9)));
                Assert.False(Series(view, "Vertex AX [px/s²]").Visible);

                // Choosing AX in the options of the vertex shows that series too, in the chart
                // and as a column of the table.
                CheckedListBox markers = Find<CheckedListBox>(view, "m_chklbTrackingObjects");
                // Selecting the vertex row makes the options list show the vertex's values.
                Choose(markers, item => ((TrackingObjectItem)((DevExpress.XtraEditors.Controls.CheckedListBoxItem)item).Value).Value() == objects[0]);
                CheckedListBox values = Find<CheckedListBox>(view, "m_chklbOptions");
                Choose(values, item => ((CheckedListBoxItem)((DevExpress.XtraEditors.Controls.CheckedListBoxItem)item).Value).Text() == "AX");
                // Ticking AX in the selected row writes it into the vertex's options.
                values.SetItemChecked(values.SelectedIndex, true);
                Assert.True(((T.TrackingDataOptionsMarker)data_view.Get(objects[0].Guid)).AX);
                // A box ticked in a row that is not the selected one sets that row's value.
                values.SetItemChecked(values.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().ToList().FindIndex(item => ((CheckedListBoxItem)item.Value).Text() == "AY"), true);
                Assert.True(((T.TrackingDataOptionsMarker)data_view.Get(objects[0].Guid)).AY);
                Assert.True(Series(view, "Vertex AX [px/s²]").Visible);
                Assert.Contains("Vertex AX [px/s²]", Find<DataGridView>(view, "m_gridData").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));

                ShowAngles(view);

                DevExpress.XtraCharts.Series angles = Series(view, "A1 [°]");
                Assert.True(angles.Visible);
                Assert.Equal(new[] { 0.0, 0.01, 0.02, 0.03 }, angles.Points.Select(p => Math.Round(p.NumericalArgument, 9)));
                Assert.Equal(new[] { 90.0, 90.0, 45.0, 90.0 }, angles.Points.Select(p => Math.Round(p.Values[0], 9)));

                DataGridView table = Find<DataGridView>(view, "m_gridData");
                // After the switch to angles the table holds only the time and A1 columns.
                Assert.Equal(new[] { "Time [s]", "A1 [°]" }, table.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // Row 2 is image 2, at 0.02 s and 45°.
                Assert.Equal(new[] { "0.02", "45" }, table.Rows[2].Cells.Cast<DataGridViewCell>().Select(c => System.Convert.ToDouble(c.Value).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture)));
                Assert.Equal(4, table.RowCount);
            }
        }

        [Fact]
        public void DataViewExportsTheAnglesToCsvLeavingOutAnImageWhereAMarkerWasLost()
        {
            T.TrackingDataView data_view;
            // End3 is lost at image 2 (-1,-1), so the angle has no value there.
            List<T.TrackingObject> objects = TrackedAngle(Tracked("End3", 90, 50, 93, 54, -1, -1, 99, 62), out data_view);
            Directory.CreateDirectory(m_folder);
            string file = Path.Combine(m_folder, "angles.csv");

            using (ui_tracking_data_view view = new ui_tracking_data_view(6, objects, data_view, 1000000))
            {
                ShowAngles(view);
                // ExportTrackingData is a non-public instance method taking a path, so it is
                // reached by reflection; a different signature makes GetMethod return null and
                // Invoke throw.
                typeof(ui_tracking_data_view).GetMethod("ExportTrackingData", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string) }, null).Invoke(view, new object[] { file });
            }

            // ID 2 is missing from the expected rows, which are separated by semicolons. The
            // Timemarker column keeps the raw times, and the seconds in the expected text are
            // formatted in the current culture.
            Assert.Equal(new[]
            {
                "'ID';'Timemarker';'Time [s]';'A1:Angle[°]'",
                "0;1000000;0;90",
                "1;1010000;" + 0.01 + ";90",
                "3;1030000;" + 0.03 + ";90",
            }, File.ReadAllLines(file));
        }

        [Fact]
        public void CsvTimesOfAFootagesMarkerAreTheTablesFromTheFootagesReference()
        {
            // The reference is the third image's time: the first two come before it.
            Project.Footage footage = new Project.Footage();
            // 1020000 is image 2's time, so image 0 falls at -0.02 s.
            footage.TimemarkerReference(1020000);
            T.TrackingMarker marker = Tracked("M1", 50, 50, 53, 54, 56, 58, 59, 62);
            footage.AddTrackingObject(marker);
            T.TrackingDataView data_view = new T.TrackingDataView();
            data_view.Add(new T.TrackingDataOptionsMarker(marker.Guid));
            data_view.SelectedType = T.Type.TrackingMarker;
            Directory.CreateDirectory(m_folder);
            string file = Path.Combine(m_folder, "marker.csv");

            using (ui_tracking_data_view view = new ui_tracking_data_view(4, new List<T.TrackingObject> { marker }, data_view, footage.TimemarkerReference()))
            {
                typeof(ui_tracking_data_view).GetMethod("ExportTrackingData", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string) }, null).Invoke(view, new object[] { file });
                DataGridView table = Find<DataGridView>(view, "m_gridData");
                string[] lines = File.ReadAllLines(file);
                // One header line plus one line per image.
                Assert.Equal(5, lines.Length);
                for (int i = 0; i < 4; i++)
                    Assert.Equal(Math.Round((double)table.Rows[i].Cells[0].Value, 9), Math.Round(double.Parse(lines[i + 1].Split(';')[2]), 9));
                // 1000000 - 1020000 = -20000 µs, which is -0.02 s.
                Assert.Equal(-0.02, (double)table.Rows[0].Cells[0].Value, 9);
            }
        }

        [Fact]
        public void DataWindowAddsAndDeletesDataViewsOfTheFootage()
        {
            Project.Footage footage = new Project.Footage();
            T.TrackingMarker marker = Tracked("M1", 10, 10, 12, 10);
            footage.AddTrackingObject(marker);
            T.TrackingDataView first = new T.TrackingDataView();
            first.Add(new T.TrackingDataOptionsMarker(marker.Guid));
            footage.AddTrackingDataView(first);

            using (ui_tracking_data window = new ui_tracking_data(footage))
            {
                // The tool bar of the view of the given tab.
                Func<int, ToolStrip> tools = (view) => (ToolStrip)window.Controls.Find("m_tsTrackingDataView", true)[view];
                // With only one view, deleting is disabled.
                Assert.False(tools(0).Items["m_tsbtnDeleteTrackingDataView"].Enabled);

                Click(tools(0).Items["m_tsbtnAddTrackingDataView"]);

                Assert.Equal(2, footage.GetNumberOfTrackingDataViews());
                // The added view already has marker options for M1.
                Assert.IsType<T.TrackingDataOptionsMarker>(footage.GetTrackingDataView(1).Get(marker.Guid));
                // Each view brings its own chart, so two views give two charts.
                Assert.Equal(2, window.Controls.Find("m_chartControl", true).Length);

                // Deleting from the second view's toolbar removes that view, and the first one
                // stays.
                Click(tools(1).Items["m_tsbtnDeleteTrackingDataView"]);

                Assert.Equal(1, footage.GetNumberOfTrackingDataViews());
                Assert.Same(first, footage.GetTrackingDataView(0));
                Assert.Single(window.Controls.Find("m_chartControl", true));
            }
        }
    }
}
