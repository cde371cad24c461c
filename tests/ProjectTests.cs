/*
 * Runs Project, Footage and tracking export end to end against real files in a temporary folder
 * that the FolderTests base names for each test and deletes in Dispose. NewProject builds a
 * project called test in that folder, which Save writes as test.tvproj. A test that reloads builds
 * a second project the same way and calls Load on it. WriteFrames fills a footage's .bin file with
 * frames that each hold an 8-byte time marker and then the pixel bytes, and the frame tests read
 * these back through GetImage. The Module1 test works through a native CamSystem pointer, which is
 * destroyed in finally even when an assert throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Velsalor.Project;
using Xunit;
using M = Velsalor.Measurement;
using T = Velsalor.Tracking;

namespace Velsalor.Tests
{
    public class ProjectTests : FolderTests
    {
        /// <summary>
        /// The name gives this class's folders the prefix velsalor-project-.
        /// </summary>
        public ProjectTests() : base("project")
        {
        }

        /// <summary>
        /// Creates the folder first, because the project files and footage folders are written
        /// beneath it. Each call returns a new object pointing at the same test.tvproj, so calling
        /// it again after Save is how a test gets a project to Load into.
        /// </summary>
        private Project.Project NewProject()
        {
            Directory.CreateDirectory(m_folder);
            Project.Project project = new Project.Project();
            project.Name("test");
            project.Path(m_folder);
            return project;
        }

        /// <summary>
        /// Builds one trajectory point per time with X = x + 10·i² and Y = 10 + 5·i, then sets
        /// IndexStop to the point count. For x = 20 the X values are 20, 30 and 60, which the
        /// reload and CSV tests expect.
        /// </summary>
        private static T.TrackingMarker Marker(int x, params int[] times)
        {
            T.TrackingMarker marker = new T.TrackingMarker(x, 10, 1);
            marker.Name = "M1";
            for (int i = 0; i < times.Length; i++)
                marker.AddTrajectoryPoint(x + 10 * i * i, 10 + 5 * i, times[i]);
            marker.IndexStart = 0;
            marker.IndexStop = times.Length;
            return marker;
        }

        [Fact]
        public void ProjectIsSavedAndLoadedWithItsFootageContent()
        {
            Project.Project project = NewProject();
            Footage footage = project.CreateFootage("run");
            footage.ResolutionX(64);
            footage.ResolutionY(32);
            footage.NumberOfImages(3);
            // Three frames of 64·32 bytes each; the (byte) cast in WriteFrames wraps pixel values
            // past 255 instead of throwing.
            WriteFrames(footage, 3, 64 * 32);

            M.Point point = new M.Point(5, 6, 1) { Name = "P" };
            M.Reference reference = new M.Reference(0, 0, 1) { Name = "R", Unit = "mm", ReferenceValue = 12.5 };
            M.Line line = new M.Line(1, 2, 1) { Name = "L" };
            line.P1 = point;
            M.Distance distance = new M.Distance(3, 4, 2) { Name = "D", Reference = reference };
            M.Angle angle = new M.Angle(50, 160, 1) { Name = "A" };
            // Shares the reference with the distance, so both must point to one restored reference
            // after loading.
            M.Velocity velocity = new M.Velocity(7, 8, 1) { Name = "V", ImageNoP1 = 1, ImageNoP2 = 2, FPS = 1000, Reference = reference };
            foreach (M.Measurement m in new M.Measurement[] { point, reference, line, distance, angle, velocity })
                footage.AddMeasurement(m);

            T.TrackingMarker marker = Marker(20, 100, 200, 300);
            footage.AddTrackingObject(marker);
            T.Reference tracking_reference = new T.Reference(0, 0, 1) { Name = "TR" };
            // The marker is linked before its reference joins the footage; the add order (marker,
            // reference, angle) fixes the indices 0, 1 and 2 read back below.
            marker.Reference = tracking_reference;
            footage.AddTrackingObject(tracking_reference);
            T.Angle tracking_angle = new T.Angle(100, 100, 1) { Name = "TA" };
            tracking_angle.P1 = marker;
            footage.AddTrackingObject(tracking_angle);

            OverlayText text = new OverlayText("caption", "Hello", 7, 9);
            footage.AddOverlay(text);
            OverlayLogo logo = new OverlayLogo();
            logo.Name("logo");
            using (Bitmap bitmap = new Bitmap(4, 3))
            {
                bitmap.SetPixel(2, 1, Color.Red);
                logo.Image(bitmap);
            }
            footage.AddOverlay(logo);
            Assert.True(project.Save());

            Project.Project loaded = new Project.Project();
            loaded.Name("test");
            loaded.Path(m_folder);
            Assert.Equal(LoadProjectResult.OK, loaded.Load());
            // Even a single footage is reached as the first entry of group 0.
            Footage back = loaded.GetFootageGroup(0)[0];

            Assert.Equal("run", back.Name());
            Assert.Equal(64, back.ResolutionX());
            Assert.Equal(6, back.GetNumberOfMeasurements());
            // Measurements are compared by index, so they must come back in the order they were
            // added.
            for (int i = 0; i < 6; i++)
            {
                M.Measurement before = footage.GetMeasurement(i), after = back.GetMeasurement(i);
                Assert.Equal(before.Type, after.Type);
                Assert.Equal(before.Name, after.Name);
                Assert.Equal(before.Guid, after.Guid);
                Assert.Equal(before.PositionX, after.PositionX);
                Assert.Equal(before.PositionY, after.PositionY);
            }
            M.Line line_back = (M.Line)back.GetMeasurement(2);
            Assert.True(line_back.IsP1Reference());
            // Assert.Same requires the loaded line's P1 to be the loaded point object itself, not
            // an equal copy.
            Assert.Same(back.GetMeasurement(0), line_back.P1);
            Assert.Equal(new[] { 201, 2 }, new[] { line_back.P2.X, line_back.P2.Y });
            Assert.Equal(2, ((M.Distance)back.GetMeasurement(3)).DrawingSize);
            M.Reference reference_back = (M.Reference)back.GetMeasurement(1);
            Assert.Equal("mm", reference_back.Unit);
            Assert.Equal(12.5, reference_back.ReferenceValue);
            M.Velocity velocity_back = (M.Velocity)back.GetMeasurement(5);
            Assert.Equal(2, velocity_back.ImageNoP2);
            Assert.Equal(1000, velocity_back.FPS);
            Assert.Equal(new[] { 50, 60 }, new[] { ((M.Angle)back.GetMeasurement(4)).P1.X, ((M.Angle)back.GetMeasurement(4)).P1.Y });

            T.TrackingMarker marker_back = (T.TrackingMarker)back.GetTrackingObject(0);
            Assert.Equal(marker.Guid, marker_back.Guid);
            Assert.Equal(3, marker_back.NumberOfTrajectoryPoints());
            Assert.Equal(60.0, marker_back.GetTrajectoryPoint(2).X);
            Assert.Equal(300UL, marker_back.GetTrajectoryPoint(2).TimeMarker);
            Assert.Equal(3, marker_back.IndexStop);
            // As with measurements, the loaded marker's reference must be the loaded tracking
            // reference object at index 1.
            Assert.Same(back.GetTrackingObject(1), marker_back.Reference);
            T.Angle angle_back = (T.Angle)back.GetTrackingObject(2);
            Assert.Same(marker_back, angle_back.P1);
            Assert.False(angle_back.IsP2Reference());
            Assert.Equal(200, angle_back.P3.X);

            OverlayText text_back = (OverlayText)back.GetOverlay(0);
            Assert.Equal("Hello", text_back.Text());
            Assert.Equal(9, text_back.PosY());
            OverlayLogo logo_back = (OverlayLogo)back.GetOverlay(1);
            Assert.Equal("logo", logo_back.Name());
            Assert.Equal(Color.Red.ToArgb(), logo_back.Image().GetPixel(2, 1).ToArgb());
        }

        [Fact]
        public void ProjectFileOfANewerVersionIsReportedAsUnknownVersionAndOfAnOlderOneLoads()
        {
            Project.Project project = NewProject();
            Assert.True(project.Save());
            string file = Path.Combine(m_folder, "test.tvproj");
            string xml = File.ReadAllText(file);
            // Replace changes nothing unless the saved XML holds the version exactly as
            // <Version>x</Version>; in that case the load below would return OK and the assert
            // would fail.
            File.WriteAllText(file, xml.Replace("<Version>" + project.Version() + "</Version>", "<Version>99.0.0</Version>"));

            // 99.0.0 is above this build's version, so loading is refused.
            Assert.Equal(LoadProjectResult.UNKNOWN_VERSION, NewProject().Load());
            // An older version loads, also where a later part is higher than this build's.
            File.WriteAllText(file, xml.Replace("<Version>" + project.Version() + "</Version>", "<Version>0.99.99</Version>"));
            Assert.Equal(LoadProjectResult.OK, NewProject().Load());
        }

        [Fact]
        public void AGroupCutToOneFootageLosesTheFootagesOwnFolderAndStaysAGroupAfterLoading()
        {
            Project.Project project = NewProject();
            project.CreateFootageGroup("pair", 2);
            // 0 means the deletion succeeded; the Module1 test shows -1 for a footage that does
            // not exist.
            Assert.Equal(0, project.DeleteFootage("pair_2"));
            Assert.False(Directory.Exists(Path.Combine(m_folder, "Footages", "pair", "pair_2")));
            Assert.True(project.Save());

            Project.Project loaded = NewProject();
            Assert.Equal(LoadProjectResult.OK, loaded.Load());
            // After the cut the project counts one footage, yet it stays inside a group named
            // pair.
            Assert.Equal(1, loaded.GetNumberOfFootage());
            Assert.Equal("pair", loaded.GetFootageGroup(0).Name());
            Assert.Equal("pair_1", loaded.GetFootageGroup(0)[0].Name());
        }

        [Fact]
        public unsafe void ProjectGetsAndLosesSetupsFootagesAndGroupsThroughModule1()
        {
            // The null argument creates the system with no parent.
            CamSystem* system = Module1.CreateCamSystem(null);
            try
            {
                Project.Project project = NewProject();
                // With no project open yet, deleting any footage gives -1.
                Assert.Equal(-1, Module1.DeleteFootage(system, "single"));
                // After this call, footage and setups added through the project object are visible
                // through Module1 calls such as FootageExists.
                Assert.Equal(0, Module1.OpenProject(system, project));
                CameraSetup setup = new CameraSetup();
                setup.Name("fast");
                Assert.Equal(0, project.AddCameraSetup(setup));
                project.CreateFootage("single");
                project.CreateFootageGroup("pair", 2);
                Assert.True(Module1.FootageExists(system, "single"));
                // The expected layout is Setups/NAME.setup for setups, Footages/NAME/NAME.footage
                // for a single footage, and Footages/GROUP/MEMBER/MEMBER.footage for group
                // members.
                Assert.True(File.Exists(Path.Combine(m_folder, "Setups", "fast.setup")));
                Assert.True(File.Exists(Path.Combine(m_folder, "Footages", "single", "single.footage")));
                Assert.True(File.Exists(Path.Combine(m_folder, "Footages", "pair", "pair_2", "pair_2.footage")));
                Assert.Equal(2, project.GetFootageGroup(1).Count);

                Assert.Equal(0, Module1.DeleteFootage(system, "single"));
                Assert.Equal(0, Module1.DeleteFootageGroup(system, "pair"));
                Assert.Equal(0, Module1.DeleteCameraSetup(system, "fast"));
                // A second delete of the same footage gives -1 again.
                Assert.Equal(-1, Module1.DeleteFootage(system, "single"));
                Assert.False(Module1.FootageExists(system, "single"));
                Assert.Equal(0, project.GetNumberOfFootage());
                Assert.Equal(0, project.GetNumberOfCameraSetups());
                Assert.False(Directory.Exists(Path.Combine(m_folder, "Footages", "single")));
                Assert.False(Directory.Exists(Path.Combine(m_folder, "Footages", "pair")));
                Assert.False(File.Exists(Path.Combine(m_folder, "Setups", "fast.setup")));
            }
            finally
            {
                Module1.DestroyCamSystem(system);
            }
        }

        /// <summary>
        /// Writes into Footages/NAME/NAME.bin. File.Create throws if that folder is missing, so the
        /// footage must already have been created through the project. Frame i holds the ulong 1000
        /// + i and then bytes (byte)(i·10 + b). For size 8, frame 2 is marker 1002 followed by 20
        /// to 27.
        /// </summary>
        private string WriteFrames(Footage footage, int frames, int size)
        {
            string bin = Path.Combine(m_folder, "Footages", footage.Name(), footage.Name() + ".bin");
            using (BinaryWriter writer = new BinaryWriter(File.Create(bin)))
            {
                for (int i = 0; i < frames; i++)
                {
                    writer.Write((ulong)(1000 + i));
                    for (int b = 0; b < size; b++)
                        writer.Write((byte)(i * 10 + b));
                }
            }
            return bin;
        }

        [Fact]
        public unsafe void FrameIsReadFromTheBinFileByNumber()
        {
            Project.Project project = NewProject();
            Footage footage = project.CreateFootage("clip");
            footage.ResolutionX(4);
            footage.ResolutionY(2);
            footage.NumberOfImages(3);
            WriteFrames(footage, 3, 8);

            sbyte[] image = new sbyte[8];
            ulong marker = 0;
            // fixed pins the array, so the pointer passed to GetImage stays valid while it writes.
            fixed (sbyte* p = image)
                Assert.True(footage.GetImage(2, p, &marker));
            // Close runs before the asserts, so the footage is closed even when one of them fails.
            footage.Close();
            Assert.Equal(1002UL, marker);
            Assert.Equal(new sbyte[] { 20, 21, 22, 23, 24, 25, 26, 27 }, image);
        }

        [Fact]
        public unsafe void FrameCutShortInTheBinFileIsAFailedRead()
        {
            Project.Project project = NewProject();
            Footage footage = project.CreateFootage("short");
            footage.ResolutionX(4);
            footage.ResolutionY(2);
            footage.NumberOfImages(3);
            // Three frames of 8 + 8 bytes make 48 bytes. Cutting one byte leaves frame 2, at bytes
            // 32 to 47, one byte short.
            string bin = WriteFrames(footage, 3, 8);
            using (FileStream file = new FileStream(bin, FileMode.Open))
                file.SetLength(file.Length - 1);

            sbyte[] image = new sbyte[8];
            ulong marker = 0;
            fixed (sbyte* p = image)
            {
                Assert.False(footage.GetImage(2, p, &marker));
                // So is a read past the last image.
                Assert.False(footage.GetImage(3, p, &marker));
            }
            footage.Close();
        }

        [Fact]
        public void MarkerTrackedOverThreeFramesIsExportedToCsv()
        {
            T.TrackingMarker marker = Marker(20, 1000000, 1500000, 2000000);
            // The time column counts from this marker in seconds: (1500000 − 1000000) / 1e6 gives
            // 0.5.
            marker.TimeMarkerReference = 1000000;
            T.TrackingDataView view = new T.TrackingDataView();
            view.SelectedType = T.Type.TrackingMarker;
            T.TrackingDataOptionsMarker options = new T.TrackingDataOptionsMarker(marker.Guid);
            // X stays on and Y is turned off, giving the header columns X, dX, VX and AX.
            options.Y = false;
            options.dX = true;
            options.VX = true;
            options.AX = true;
            view.Add(options);
            // A marker that is not selected adds no columns to the header or the rows.
            T.TrackingMarker other = Marker(40, 1000000, 1500000, 2000000);
            // The unselected marker is still passed to the export below, so the test checks that
            // Selected alone keeps its columns out.
            view.Add(new T.TrackingDataOptionsMarker(other.Guid) { Selected = false });
            Directory.CreateDirectory(m_folder);
            string file = Path.Combine(m_folder, "data.csv");

            T.Export.ExportCSV(file, view, new List<T.TrackingObject> { marker, other });

            // In the expected rows, dX is the step from the previous point (30 − 20 = 10, then 60
            // − 30 = 30). VX is dX divided by 0.5 s (20, then 60), and AX is the change in VX
            // divided by 0.5 s ((20 − 0) / 0.5 = 40, then (60 − 20) / 0.5 = 80). Concatenating 0.5
            // formats it in the current culture, so the decimal separator follows that culture.
            Assert.Equal(new[]
            {
                "'ID';'Timemarker';'Time [s]';'M1:X[px]';'M1:dX[px]';'M1:VX[px]';'M1:AX[px]'",
                "0;1000000;0;20;0;0;0",
                "1;1500000;" + 0.5 + ";30;10;20;40",
                "2;2000000;1;60;30;60;80",
            }, File.ReadAllLines(file));
        }
    }
}
