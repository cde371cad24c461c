/*
 * Tests the program's start-up and the main window's project, device, sync-group, export and
 * options commands against a temporary folder. WinForms dialogs are driven from timers or Shown
 * handlers, and protected event methods are invoked by reflection. The constructor snapshots the
 * recent-project and directory settings and Dispose writes them back, so every test leaves the
 * shared Configuration.Application as it found it. Tests touching other settings save and restore
 * those in their own finally blocks. Every test that turns SimulatedDevices.Selected on restores
 * it afterwards and calls Drive.SSD1900.Destroy. One CamSystem pointer is created per test
 * instance and passed to every ui_main and Module1 call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace Velsalor.Tests
{
    /// <summary>
    /// The start (Program) and the main window's project commands, on a folder of their own; the
    /// settings they change are put back.
    /// </summary>
    public unsafe class StartTests : IDisposable
    {
        /// <summary>
        /// A fresh folder per test instance, because xUnit builds one instance per test, so
        /// projects of different tests never share a path. The GUID's "N" format gives 32 hex
        /// digits without dashes.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "velsalor-start-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The settings object the program itself reads. The snapshot fields below hold its values
        /// as the test found them, so Dispose can write them back.
        /// </summary>
        private readonly Configuration.Application m_settings = Configuration.Application.GetInstance();
        private readonly string m_recentlySelected;
        private readonly string m_directoryLast;
        private readonly string m_directoryProjects;
        /// <summary>
        /// The recent-project list as ui_main reports it at construction. Dispose writes each entry
        /// back by index, then sets the count to this list's length.
        /// </summary>
        private readonly List<string> m_recent;
        /// <summary>
        /// The native camera system handed to every ui_main and Module1 call. It is created with a
        /// null argument here and destroyed in Dispose.
        /// </summary>
        private readonly CamSystem* m_system = Module1.CreateCamSystem(null);

        public StartTests()
        {
            // Created before any test runs, so CreateProject and the new-project dialog have an
            // existing parent. The refusal test relies on it starting empty.
            Directory.CreateDirectory(m_folder);
            // Snapshots are taken before any test can change these values through ui_main,
            // ShowProject or OpenStartProject.
            m_recentlySelected = m_settings.RecentlySelectedProject();
            m_directoryLast = m_settings.DirectoryLastProject();
            m_directoryProjects = m_settings.DirectoryProjects();
            m_recent = ui_main.RecentProjects();
        }

        public void Dispose()
        {
            // Restores the settings in the shape they were read. Entries go back by index first,
            // then the count, so the list length ends equal to the snapshot's.
            m_settings.RecentlySelectedProject(m_recentlySelected);
            m_settings.DirectoryLastProject(m_directoryLast);
            m_settings.DirectoryProjects(m_directoryProjects);
            for (int index = 0; index < m_recent.Count; index++)
                m_settings.RecentProject(index, m_recent[index]);
            m_settings.RecentProjects(m_recent.Count);
            Module1.DestroyCamSystem(m_system);
            // The recursive delete removes every project folder, raw sequence file and exported
            // video the test wrote below m_folder.
            Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// Looks a control up in one of two ways. With a non-empty name, it takes the first match
        /// anywhere below form by Name and casts it to T; it throws if there is no match (index 0
        /// of an empty array) or the type differs. With an empty name, it walks depth first and
        /// returns the first control that is a T. For example, Find&lt;TabControl&gt;(main, "")
        /// gives the window's first tab control in Controls order.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control
        {
            if (name.Length > 0)
                return (T)form.Controls.Find(name, true)[0];
            foreach (Control control in form.Controls)
            {
                // A child that is itself a T wins before its own children are searched. The
                // recursion passes the same empty name, so it stays on the walk branch.
                T found = control as T ?? Find<T>(control, name);
                if (found != null)
                    return found;
            }
            // Null when no control of type T lies below form; callers dereference the result
            // directly.
            return null;
        }

        /// <summary>
        /// Raises Click the way a real click would, by invoking the control's protected OnClick
        /// through reflection. The invoke dispatches virtually, so a Button's own handling runs
        /// too, such as setting its form's DialogResult.
        /// </summary>
        private static void Click(Control control)
        {
            control.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Fills the shown new-project dialog and presses OK. A message box it opens is closed, and
        /// the dialog, still open then, is cancelled.
        /// </summary>
        private static void AnswerNewProject(ui_project_new dialog, string location, string name)
        {
            // Polls every 50 ms on the UI thread while the dialog runs modally. Any other modal
            // form it finds is treated as the message box the dialog raised after OK.
            Timer closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                // OpenForms is copied first because closing a form inside the loop would change
                // the collection being enumerated.
                List<Form> open = new List<Form>();
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                    open.Add(form);
                foreach (Form form in open)
                {
                    if (form != dialog && form.Modal)
                    {
                        // Stops before closing so no later tick acts a second time. Setting Cancel
                        // on the still-open dialog ends its modal loop instead of leaving it
                        // waiting for input.
                        closer.Stop();
                        form.Close();
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            // The timer lives exactly as long as the dialog; disposing it on FormClosed also stops
            // it.
            dialog.FormClosed += (s, e) => closer.Dispose();
            // Shown fires once the dialog is visible inside its modal loop, so the fields are
            // filled and OK pressed from within that loop. The timer is started before the click
            // because a message box raised by OK blocks this handler, and only the timer's ticks,
            // pumped by the message box's own loop, can close it.
            dialog.Shown += (s, e) =>
            {
                Find<TextBox>(dialog, "m_tbLocation").Text = location;
                Find<TextBox>(dialog, "m_tbName").Text = name;
                closer.Start();
                Click(Find<Button>(dialog, "m_btnOk"));
            };
        }

        [Fact]
        public void StartModeLastOpensTheProjectTheMainWindowHadOpen()
        {
            // The project file is always <folder>/<name>/<name>.tvproj. For example, "Last one"
            // gives m_folder/Last one/Last one.tvproj, which the last assertion checks.
            Project.Project created = Program.CreateProject(m_folder, "Last one", null);
            using (ui_main main = new ui_main(m_system, null))
            {
                main.ShowProject(created);
            }
            // Opened only after the window is disposed, so nothing but the stored settings carries
            // the last project across.
            using (Project.Project opened = Program.OpenStartProject(ProjectStartMode.Last, null, null))
            {
                Assert.Equal("Last one", opened.Name());
                Assert.Equal(Path.Combine(m_folder, "Last one"), opened.Path());
            }
            Assert.Equal(Path.Combine(m_folder, "Last one", "Last one.tvproj"), ui_main.RecentProjects()[0]);
        }

        [Fact]
        public void RecentProjectsListTheLatestFirstWithoutRepeats()
        {
            using (ui_main main = new ui_main(m_system, null))
            {
                main.ShowProject(Program.CreateProject(m_folder, "A", null));
                main.ShowProject(Program.CreateProject(m_folder, "B", null));
                // A is opened again after B. The recent list must move it to the front rather than
                // add a second entry, and the last-project directory must follow this latest open.
                main.ShowProject(Program.OpenProject(Path.Combine(m_folder, "A", "A.tvproj"), null));
            }
            // The expected order is A (reopened), then B. The range from index 1 on must not hold
            // A again.
            List<string> recent = ui_main.RecentProjects();
            Assert.Equal(Path.Combine(m_folder, "A", "A.tvproj"), recent[0]);
            Assert.Equal(Path.Combine(m_folder, "B", "B.tvproj"), recent[1]);
            Assert.DoesNotContain(Path.Combine(m_folder, "A", "A.tvproj"), recent.GetRange(1, recent.Count - 1));
            // DirectoryLastProject holds the project's folder, not its .tvproj file.
            Assert.Equal(Path.Combine(m_folder, "A"), m_settings.DirectoryLastProject());
        }

        [Fact]
        public void DeletingAFootageInTheExplorerRemovesItFromTheSavedProject()
        {
            Project.Project project = Program.CreateProject(m_folder, "Shots", null);
            project.CreateFootage("Shot 1");
            project.CreateFootage("Shot 2");
            // Saved before the window opens, so the deletion is checked below against the file on
            // disk and not only against the in-memory project.
            project.Save();
            using (ui_main main = new ui_main(m_system, null))
            {
                main.ShowProject(project);
                TreeView tree = Find<TreeView>(main, "m_tvProject");
                // TreeNodeCollection.Find matches node keys (Name) at every level, so each footage
                // node is keyed by its footage name.
                TreeNode[] found = tree.Nodes.Find("Shot 1", true);
                // A click selects the footage: the explorer keeps the focus for the Delete key.
                main.Show();
                tree.Focus();
                tree.SelectedNode = found[0];
                // Checks the focus precondition named above; a window that has not been shown
                // cannot give the tree focus.
                Assert.True(tree.Focused);
                // DeleteElement is called directly with the selected node. The reread below proves
                // it saved the project as well as removing the node.
                main.DeleteElement((ProjectList.Element)found[0]);
                Assert.Empty(tree.Nodes.Find("Shot 1", true));
                Assert.Single(tree.Nodes.Find("Shot 2", true));
            }
            // A fresh load from disk, so only what DeleteElement saved can show here.
            using (Project.Project reread = Program.OpenProject(Path.Combine(m_folder, "Shots", "Shots.tvproj"), null))
            {
                Assert.False(reread.FootageExist("Shot 1"));
                Assert.True(reread.FootageExist("Shot 2"));
            }
        }

        [Fact]
        public void ExportVideosWritesOneVideoPerFootageChosen()
        {
            Configuration.Application s = m_settings;
            // Export settings are read first and restored in finally, because pressing OK in the
            // export dialog stores the chosen directory, codec and options.
            string directory = s.ExportVideoDirectory();
            int codec = s.ExportVideoCodec(), framerate = s.ExportVideoFramerateOutput(), slow = s.ExportVideoSlowMotionFactor();
            bool color = s.ExportVideoColor(), overlay = s.ExportVideoOverlay();
            Project.Project project = Program.CreateProject(m_folder, "Films", null);
            foreach (string name in new[] { "one", "two" })
            {
                // Each footage is a 16 x 8 raw sequence of 3 images at 25 fps, backed by a .bin
                // file written by hand below.
                Project.Footage footage = project.CreateFootage(name);
                footage.ResolutionX(16);
                footage.ResolutionY(8);
                footage.NumberOfImages(3);
                footage.Framerate(25);
                footage.SequenceFile(Path.Combine(m_folder, name + ".bin"));
                // For each image the file holds an 8-byte ulong (here the index 0, 1, 2) followed
                // by 16 * 8 = 128 zero bytes. That makes 3 x 136 = 408 bytes per file, sized to
                // the footage's resolution.
                using (BinaryWriter writer = new BinaryWriter(File.Create(Path.Combine(m_folder, name + ".bin"))))
                    for (int i = 0; i < 3; i++)
                    {
                        writer.Write((ulong)i);
                        writer.Write(new byte[16 * 8]);
                    }
            }
            try
            {
                // The export dialog is modal, so a timer ticking inside its loop answers it. The
                // assertions after this using block rely on PerformClick returning only once the
                // dialog has closed.
                using (ui_main main = new ui_main(m_system, null))
                using (Timer answer = new Timer { Interval = 50 })
                {
                    main.ShowProject(project);
                    answer.Tick += (sender, e) =>
                    {
                        foreach (Form form in System.Windows.Forms.Application.OpenForms)
                        {
                            ui_export_video_multi_footages dialog = form as ui_export_video_multi_footages;
                            // Ticks before the dialog is visible do nothing. The timer stops at
                            // the first visible dialog so it is answered only once.
                            if (dialog == null || !dialog.Visible)
                                continue;
                            answer.Stop();
                            // Every footage is selected, giving one video each. The name "all"
                            // becomes a prefix, producing all_one.avi and all_two.avi in m_folder.
                            foreach (System.Windows.Forms.ListViewItem item in Find<ListView>(dialog, "m_listViewFootages").Items)
                                item.Selected = true;
                            dialog.ExportPath(m_folder);
                            dialog.Codec(0);
                            Find<TextBox>(dialog, "m_tbName").Text = "all";
                            Click(Find<Button>(dialog, "m_btnOK"));
                            return;
                        }
                    };
                    answer.Start();
                    // The export command's bar item is a private field of ui_main, read by
                    // reflection. PerformClick raises its click as the ribbon would.
                    BarButtonItem export = (BarButtonItem)typeof(ui_main).GetField("m_bbiExportVideos", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                    export.PerformClick();
                }
                Assert.True(File.Exists(Path.Combine(m_folder, "all_one.avi")));
                Assert.True(File.Exists(Path.Combine(m_folder, "all_two.avi")));
                // FFProbe lists the frames in each file; 3 frames matches the 3 images written per
                // footage.
                Assert.Equal(3, FFMpegCore.FFProbe.GetFrames(Path.Combine(m_folder, "all_one.avi")).Frames.Count);
                Assert.Equal(3, FFMpegCore.FFProbe.GetFrames(Path.Combine(m_folder, "all_two.avi")).Frames.Count);
                // The dialog stored its export directory in the settings; the finally block puts
                // the earlier one back.
                Assert.Equal(m_folder, s.ExportVideoDirectory());
            }
            finally
            {
                s.ExportVideoDirectory(directory);
                s.ExportVideoCodec(codec);
                s.ExportVideoColor(color);
                s.ExportVideoOverlay(overlay);
                s.ExportVideoFramerateOutput(framerate);
                s.ExportVideoSlowMotionFactor(slow);
            }
        }

        [Fact]
        public void DeviceTreeListsTheSimulatedCamerasAndDrive()
        {
            // Nullable, so an unset choice is restored as unset rather than as false.
            bool? selected = SimulatedDevices.Selected;
            SimulatedDevices.Selected = true;
            try
            {
                using (ui_main main = new ui_main(m_system, null))
                {
                    main.ShowDevices(Program.SearchDevices(m_system, null));
                    TreeView tree = Find<TreeView>(main, "m_tvDevices");
                    // Each simulated device must appear exactly once in the device tree, at
                    // whatever depth.
                    Assert.Single(tree.Nodes.Find("CR3000 CR-0001", true));
                    Assert.Single(tree.Nodes.Find("Sprinter-2 S1900-0001", true));
                    Assert.Single(tree.Nodes.Find("SSD 1", true));

                    // A right press on the CR3000, the Sprinter selected: the menu offers the CR3000's IP address.
                    main.Show();
                    // The second camera is selected first, so the menu must follow the
                    // right-pressed node rather than the current selection.
                    tree.SelectedNode = tree.Nodes.Find("Sprinter-2 S1900-0001", true)[0];
                    Rectangle cr = tree.Nodes.Find("CR3000 CR-0001", true)[0].Bounds;
                    // OnMouseDown and OnOpening are protected, so they are invoked by reflection.
                    // This replays a right press 2 px inside the first camera node's bounds, then
                    // the context menu's opening, and checks the IP item's state after both.
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cr.X + 2, cr.Y + 2, 0) });
                    typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree.ContextMenuStrip, new object[] { new System.ComponentModel.CancelEventArgs() });
                    Assert.True(Ui.Field<ToolStripMenuItem>(main, "m_tsmiCameraIpConfiguration").Enabled);
                }
            }
            finally
            {
                // Restored even when an assertion fails, together with the simulated drive's
                // teardown.
                SimulatedDevices.Selected = selected;
                Drive.SSD1900.Destroy();
            }
        }

        [Fact]
        public void SyncGroupShowsItsFirstCameraAsMasterAndACameraOfItOpensTheTabsOfTheWholeGroup()
        {
            bool? selected = SimulatedDevices.Selected;
            SimulatedDevices.Selected = true;
            try
            {
                using (ui_main main = new ui_main(m_system, null))
                {
                    main.Show();
                    // Kept so the same ConnectionData objects can be added to the group and looked
                    // up as connected cameras.
                    List<Device.Camera.ConnectionData> cameras = Program.SearchDevices(m_system, null);
                    main.ShowDevices(cameras);
                    main.ShowProject(Program.CreateProject(m_folder, "Synced", null));
                    // The order of adding matters: the first camera becomes the group's master
                    // node and the second goes under the slaves node, as asserted below.
                    main.CreateSyncGroup("Pair");
                    main.AddToSyncGroup(cameras[0]);
                    main.AddToSyncGroup(cameras[1]);
                    // Searched at top level only (false), since the group node is a root of the
                    // device tree.
                    TreeNode group = Find<TreeView>(main, "m_tvDevices").Nodes.Find("Pair", false)[0];
                    Assert.Equal(2, group.Nodes.Count);
                    Assert.Equal(DeviceList.ElementType.SYNC_GROUP_NODE_MASTER, ((DeviceList.Element)group.Nodes[0]).GetType());
                    Assert.Equal(DeviceList.ElementType.SYNC_GROUP_NODE_SLAVES, ((DeviceList.Element)group.Nodes[1]).GetType());

                    // The second camera opens the tabs of both, each through a worker.
                    TabControl tabs = Find<TabControl>(main, "");
                    // The tabs are opened and waited for inside this scope, before the answering
                    // helper is disposed.
                    using (Ui.AnswerConfigFileDialog("Default", null))
                    {
                        main.OpenCameraTabs(main.ConnectedCamera(cameras[1]));
                        // The tabs are added by workers, so messages are pumped for up to 500 x 10
                        // ms (about 5 s). The loop exits as soon as two pages exist.
                        for (int i = 0; i < 500 && tabs.TabPages.Count < 2; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                    Assert.Equal(2, tabs.TabPages.Count);
                    foreach (TabPage page in tabs.TabPages)
                        Assert.True(Find<ui_camera>(page, "").IsPartOfSyncGroup());
                    main.Close();
                }
            }
            finally
            {
                SimulatedDevices.Selected = selected;
                Drive.SSD1900.Destroy();
            }
        }

        [Fact]
        public void AProjectsSyncGroupIsMadeOfTheFoundCamerasItNamesWhenTheProjectOpensAndAProjectWithoutOneLeavesNone()
        {
            bool? selected = SimulatedDevices.Selected;
            SimulatedDevices.Selected = true;
            try
            {
                // Searched before the project is built, so the stored group can name the cameras
                // actually found. The first device carries true and the second false, matching the
                // master and slave nodes asserted below.
                List<Device.Camera.ConnectionData> cameras = Program.SearchDevices(m_system, null);
                Project.Project saved = Program.CreateProject(m_folder, "Stored", null);
                Project.SyncGroup stored = new Project.SyncGroup("Pair");
                stored.Add(new Project.SyncDevice(Project.SyncDeviceType.Camera, cameras[0].Name(), true));
                stored.Add(new Project.SyncDevice(Project.SyncDeviceType.Camera, cameras[1].Name(), false));
                saved.AddSyncGroup(stored);
                // Saved and reopened from disk, so the group shown comes from the project file.
                saved.Save();
                using (ui_main main = new ui_main(m_system, null))
                {
                    // Devices are shown before the project opens, so the group can be built from
                    // cameras already found.
                    main.ShowDevices(cameras);
                    Project.Project project = Program.OpenProject(Path.Combine(m_folder, "Stored", "Stored.tvproj"), null);
                    main.ShowProject(project);
                    TreeNode group = Find<TreeView>(main, "m_tvDevices").Nodes.Find("Pair", false)[0];
                    Assert.Equal(DeviceList.ElementType.SYNC_GROUP_NODE_MASTER, ((DeviceList.Element)group.Nodes[0]).GetType());
                    Assert.Equal(DeviceList.ElementType.SYNC_GROUP_NODE_SLAVES, ((DeviceList.Element)group.Nodes[1]).GetType());
                    // Membership is checked in the native system as well as in the tree.
                    Assert.True(Module1.IsInSyncGroup(m_system, main.ConnectedCamera(cameras[1])));
                    Assert.Equal(2, project.GetSyncGroup(0).Count());

                    // A project without a group leaves the devices none; the first brings its own back.
                    main.ShowProject(Program.CreateProject(m_folder, "Bare", null));
                    // Opening a project without a group clears the native group and removes its
                    // tree node.
                    Assert.Null(Module1.GetDeviceSyncGroup(m_system));
                    Assert.Empty(Find<TreeView>(main, "m_tvDevices").Nodes.Find("Pair", false));
                    main.ShowProject(Program.OpenProject(Path.Combine(m_folder, "Stored", "Stored.tvproj"), null));
                    // Reopening the stored project restores a native group of both cameras.
                    Assert.Equal(2, Module1.GetDeviceSyncGroup(m_system).Count());
                }
            }
            finally
            {
                SimulatedDevices.Selected = selected;
                Drive.SSD1900.Destroy();
            }
        }

        /// <summary>
        /// The simulated CR3000 and Sprinter in group Pair, made from the main window with the
        /// project given (or none), and their tabs open; the work is done, then the window closed.
        /// </summary>
        private void WithSyncGroup(Project.Project project, Action<ui_main, ui_camera, ui_camera> work)
        {
            bool? selected = SimulatedDevices.Selected;
            SimulatedDevices.Selected = true;
            // Reset before the search, so every run starts from the same simulated cameras.
            SimulatedDevices.Reset();
            try
            {
                using (ui_main main = new ui_main(m_system, null))
                {
                    main.Show();
                    List<Device.Camera.ConnectionData> cameras = Program.SearchDevices(m_system, null);
                    main.ShowDevices(cameras);
                    // With null, the group is made with no project open.
                    if (project != null)
                        main.ShowProject(project);
                    main.CreateSyncGroup("Pair");
                    main.AddToSyncGroup(cameras[0]);
                    main.AddToSyncGroup(cameras[1]);
                    ui_camera cr, sprinter;
                    using (Ui.AnswerConfigFileDialog("Default", null))
                    {
                        // OpenCameraTab returns the tab's control directly, so no waiting loop is
                        // needed here as it is with OpenCameraTabs.
                        cr = (ui_camera)main.OpenCameraTab(main.ConnectedCamera(cameras[0]));
                        sprinter = (ui_camera)main.OpenCameraTab(main.ConnectedCamera(cameras[1]));
                    }
                    // work runs with the window shown and the group formed. If it throws, Close is
                    // skipped, but the using block still disposes the window and finally still
                    // restores the devices.
                    work(main, cr, sprinter);
                    main.Close();
                }
            }
            finally
            {
                SimulatedDevices.Selected = selected;
                Drive.SSD1900.Destroy();
            }
        }

        [Fact]
        public void ACameraRemovedFromTheGroupRecordsAloneFromItsOpenTab()
        {
            WithSyncGroup(null, (main, cr, sprinter) =>
            {
                // Removed with its node's menu item, as the user does.
                TreeView tree = Find<TreeView>(main, "m_tvDevices");
                // Nodes[1] under Pair is the second camera's node in the layout built by
                // WithSyncGroup; the remove item acts on the selected node.
                tree.SelectedNode = tree.Nodes.Find("Pair", false)[0].Nodes[1];
                Ui.Click(Ui.Field<ToolStripMenuItem>(main, "m_tsmiSyncGroupRemove"));
                // One node is left under Pair.
                Assert.Single(tree.Nodes.Find("Pair", false)[0].Nodes);

                // START on the removed camera's tab must arm only that camera: it waits for a
                // trigger, while the other camera does not.
                Ui.Field<BarItem>(sprinter, "m_rbtnRecordStart").PerformClick();
                Assert.Equal(RecordingState.STATE_REC_WAIT_FOR_TRIGGER, Device.Camera.CameraControl.GetRecordingState(sprinter.Camera()));
                Assert.NotEqual(RecordingState.STATE_REC_WAIT_FOR_TRIGGER, Device.Camera.CameraControl.GetRecordingState(cr.Camera()));
            });
        }

        [Fact]
        public void ACameraThatRecordedAloneAndJoinsTheGroupSavesTheGroupsRecording()
        {
            Project.Project project = Program.CreateProject(m_folder, "Joined", null);
            WithSyncGroup(project, (main, cr, sprinter) =>
            {
                // Out of the group the Sprinter records 10 frames and its tab shows them; back
                // in, both record 6 from the CR tab, which was left in acquisition.
                TreeView tree = Find<TreeView>(main, "m_tvDevices");
                tree.SelectedNode = tree.Nodes.Find("Pair", false)[0].Nodes[1];
                Ui.Click(Ui.Field<ToolStripMenuItem>(main, "m_tsmiSyncGroupRemove"));
                // The camera, now alone, records 10 frames from its own tab, which is the only tab
                // waited on.
                Record(sprinter, new[] { sprinter }, 10);
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                Ui.Click(Ui.Field<ToolStripMenuItem>(main, "m_tsmiSyncGroupAdd"));
                // Started from the cr tab with both tabs listed, so frame counts are set and the
                // wait covers both cameras.
                Record(cr, new[] { cr, sprinter }, 6);
                Assert.All(new[] { cr, sprinter }, tab => Assert.NotNull(tab.GetCurrentFootageRange()));
                // Saving from the sprinter tab must store the group's recording: each of the two
                // footages holds 6 images, not the earlier 10.
                Assert.True(main.SyncGroupFootageSave(sprinter, "Both", ""));
                Assert.Equal(new uint[] { 6, 6 }, new[] { project.GetFootageGroup(0)[0].NumberOfImages(), project.GetFootageGroup(0)[1].NumberOfImages() });
            });
        }

        /// <summary>START and TRIGGER on the tab, frames of the tabs' cameras set first; back when they have recorded.</summary>
        private static void Record(ui_camera tab, ui_camera[] tabs, int frames)
        {
            // Frame counts are set on every camera expected to record, before START is pressed.
            foreach (ui_camera one in tabs)
                Device.Camera.CameraControl.SetFramesToAcquire(one.Camera(), frames);
            Ui.Field<BarItem>(tab, "m_rbtnRecordStart").PerformClick();
            Ui.Field<BarItem>(tab, "m_rbtnRecordTrigger").PerformClick();
            // Waits up to 1000 x 10 ms (about 10 s) for every listed tab to report finished. A
            // timeout is not a failure here; the caller's assertions catch it.
            for (int i = 0; i < 1000 && !tabs.All(one => one.RecordingFinished()); i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // One more pump, so handlers queued by the last finish run before the caller goes on.
            System.Windows.Forms.Application.DoEvents();
        }

        [Fact]
        public void AGroupSavesItsRangesAsOneFootageGroupOfOneFootagePerCamera()
        {
            Project.Project project = Program.CreateProject(m_folder, "Grouped", null);
            List<byte[]> recorded = new List<byte[]>();
            WithSyncGroup(project, (main, cr, sprinter) =>
            {
                // START and TRIGGER on one tab record on both cameras.
                Device.Camera.CameraControl.SetFramesToAcquire(cr.Camera(), 10);
                Device.Camera.CameraControl.SetFramesToAcquire(sprinter.Camera(), 10);
                Ui.Field<BarItem>(cr, "m_rbtnRecordStart").PerformClick();
                Ui.Field<BarItem>(cr, "m_rbtnRecordTrigger").PerformClick();
                // The same wait as Record, over both tabs.
                for (int i = 0; i < 1000 && !(cr.RecordingFinished() && sprinter.RecordingFinished()); i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                foreach (ui_camera tab in new[] { cr, sprinter })
                {
                    // Each tab is switched to camera memory with set-in 2 and set-out 5. Frame 2
                    // of the camera's last memory sequence is kept to compare with the first saved
                    // image.
                    tab.SetModeCameraMemory();
                    tab.SetMarkerSetIn(2);
                    tab.SetMarkerSetOut(5);
                    Device.Camera.CameraControl.MemorySequence sequence = Device.Camera.CameraControl.GetMemorySequences(tab.Camera()).Last();
                    // The buffer is sized Width x Height bytes of the sequence read below.
                    byte[] frame = new byte[sequence.Width * sequence.Height];
                    ulong time;
                    // fixed pins the array, so the native read can write into it through the
                    // pointer.
                    fixed (byte* p = frame)
                        Assert.True(Device.Camera.CameraControl.ReadMemoryFrame(sequence, 2, p, out time));
                    recorded.Add(frame);
                }
                // Saved with description "pair", which every footage is checked for below.
                Assert.True(main.SyncGroupFootageSave(sprinter, "Both", "pair"));
            });
            // A fresh Project given the saved name and path, so Load reads the group back from
            // disk alone.
            Project.Project loaded = new Project.Project();
            loaded.Name("Grouped");
            loaded.Path(project.Path());
            Assert.Equal(Project.LoadProjectResult.OK, loaded.Load());
            // The whole group counts as one footage entry.
            Assert.Equal(1, loaded.GetNumberOfFootage());
            Project.FootageGroup group = loaded.GetFootageGroup(0);
            Assert.Equal("Both", group.Name());
            Assert.Equal(2, group.Count);
            // The range 2..5 lies before the trigger (frame 9): the group holds its 4 images only.
            Assert.Equal(4L, group.NumberOfImages());
            for (int index = 0; index < 2; index++)
            {
                // Each camera's footage holds set-in to set-out, from frame 2 of its recording.
                Project.Footage footage = group[index];
                // Markers 2 to 5 inclusive give 5 - 2 + 1 = 4 images.
                Assert.Equal(4u, footage.NumberOfImages());
                Assert.Equal("pair", footage.Description());
                byte[] saved = new byte[recorded[index].Length];
                ulong time;
                fixed (byte* p = saved)
                    Assert.True(footage.GetImage(0, (sbyte*)p, &time));
                // Closed after reading and before the comparison.
                footage.Close();
                Assert.Equal(recorded[index], saved);
            }
        }

        [Fact]
        public void AFootageOpensOneTabWhichDeletingTheFootageClosesFirst()
        {
            Project.Project project = Program.CreateProject(m_folder, "Tabs", null);
            Project.Footage footage = project.CreateFootage("Shot");
            project.Save();
            using (ui_main main = new ui_main(m_system, null))
            {
                main.ShowProject(project);
                main.Show();
                TabControl tabs = Find<TabControl>(main, "");
                main.OpenFootageTab(footage);
                // Opening the same footage twice must reuse its tab, leaving one page titled with
                // the footage name.
                main.OpenFootageTab(footage);
                Assert.Equal("Shot", Assert.Single(tabs.TabPages.Cast<TabPage>()).Text);

                // Deleting the footage's node must close its tab and remove the footage from the
                // project.
                main.DeleteElement((ProjectList.Element)Find<TreeView>(main, "m_tvProject").Nodes.Find("Shot", true)[0]);
                Assert.Empty(tabs.TabPages);
                Assert.False(project.FootageExist("Shot"));
                main.Close();
            }
        }

        [Fact]
        public void ClosingTheProjectWithAFootageTabOpenClosesItAndTheProjectOpensAgain()
        {
            Project.Project project = Program.CreateProject(m_folder, "Close", null);
            project.CreateFootage("Shot");
            project.Save();
            // Exceptions raised on the UI thread while messages are pumped go to
            // Application.ThreadException and would not fail the test, so they are collected and
            // asserted empty.
            List<Exception> thrown = new List<Exception>();
            System.Threading.ThreadExceptionEventHandler record = (sender, e) => thrown.Add(e.Exception);
            System.Windows.Forms.Application.ThreadException += record;
            try
            {
                using (ui_main main = new ui_main(m_system, null))
                {
                    main.ShowProject(project);
                    main.Show();
                    TabControl tabs = Find<TabControl>(main, "");
                    main.OpenFootageTab(project.GetFootageGroup(0)[0]);
                    // The focus on the tab's page: Mono's tab control, moving it on, read the page it removed.
                    Assert.True(tabs.SelectedTab.Focus());
                    // Closing the project with a focused footage tab must remove every page
                    // without raising.
                    main.CloseProject();
                    Assert.Empty(tabs.TabPages);
                    Assert.Empty(thrown);

                    // Reopened from disk into the same window; the footage tab must open again as
                    // a single page.
                    Project.Project reopened = Program.OpenProject(Path.Combine(m_folder, "Close", "Close.tvproj"), null);
                    main.ShowProject(reopened);
                    main.OpenFootageTab(reopened.GetFootageGroup(0)[0]);
                    Assert.Equal("Shot", Assert.Single(tabs.TabPages.Cast<TabPage>()).Text);
                    main.Close();
                }
                Assert.Empty(thrown);
            }
            finally
            {
                // The handler is detached so exceptions from later tests are not added to this
                // list.
                System.Windows.Forms.Application.ThreadException -= record;
            }
        }

        /// <summary>
        /// The start's firmware check over the simulated cameras, the Sprinter's firmware set to
        /// the version given (its own when null) and the setting to show the conflict on: the rows
        /// of the conflict dialog when it is shown (it is then closed), null when it is not.
        /// </summary>
        private List<string[]> CheckFirmware(int[] firmware)
        {
            // The first simulated camera of the CS_19XX series. Its firmware array is replaced for
            // the run and put back in finally.
            SimulatedDevices.Camera sprinter = SimulatedDevices.Cameras(Device.Camera.CameraSeries.CS_19XX)[0];
            int[] before = sprinter.Firmware;
            bool show = m_settings.ShowVersionConflictForm();
            List<string[]> rows = null;
            sprinter.Firmware = firmware ?? before;
            // Forced on, so any conflict found always shows the dialog.
            m_settings.ShowVersionConflictForm(true);
            try
            {
                // The conflict dialog is created here and handed to CheckFirmware, so the Shown
                // handler can read its rows and press OK.
                using (ui_main main = new ui_main(m_system, null))
                using (ui_version_conflict_camera dialog = new ui_version_conflict_camera())
                {
                    dialog.Shown += (sender, e) =>
                    {
                        // Each row becomes its sub-item texts in column order.
                        rows = Find<ListView>(dialog, "m_listCameras").Items.Cast<ListViewItem>().Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToList();
                        Click(Find<Button>(dialog, "m_btnOK"));
                    };
                    // The return value must agree with whether the dialog was shown; rows stays
                    // null unless Shown fired.
                    bool shown = Program.CheckFirmware(main, Program.SearchDevices(m_system, null), dialog, null, null);
                    Assert.Equal(shown, rows != null);
                }
            }
            finally
            {
                sprinter.Firmware = before;
                m_settings.ShowVersionConflictForm(show);
                Drive.SSD1900.Destroy();
            }
            return rows;
        }

        [Fact]
        public void FirmwareCheckAtStartShowsTheConflictForAnOutdatedCameraOnly()
        {
            bool? selected = SimulatedDevices.Selected;
            SimulatedDevices.Selected = true;
            try
            {
                // The simulated Sprinter has expansion firmware 1.1.9 and needs 1.2.0 at least.
                string[] row = Assert.Single(CheckFirmware(null));
                // The row holds, in order, the series text, the device name, the current version
                // and the required version.
                Assert.Equal(new[] { Device.Camera.Convert.ToString(Device.Camera.CameraSeries.CS_19XX), "Sprinter-2 S1900-0001", "1.1.9", "1.2.0" }, row);
                // With firmware { 1, 2, 0 } the camera meets the requirement, so no dialog is
                // shown.
                Assert.Null(CheckFirmware(new[] { 1, 2, 0 }));
            }
            finally
            {
                SimulatedDevices.Selected = selected;
            }
        }

        [Fact]
        public void IpAddressChangedFromTheDeviceTreeIsTheOneTheTreeShowsAfterTheSearch()
        {
            bool? selected = SimulatedDevices.Selected;
            SimulatedDevices.Selected = true;
            // cr re-reads the node each time it is called, so the address checked is the one the
            // tree holds after the change.
            Func<TreeView, Device.Camera.ConnectionData> cr = tree => (Device.Camera.ConnectionData)((DeviceList.ElementManaged)tree.Nodes.Find("CR3000 CR-0001", true)[0]).GetDevice();
            Func<Device.Camera.ConnectionData, string> ip = camera => ((Device.Camera.Interface.GigE)camera.Interface()).Ip();
            try
            {
                using (ui_main main = new ui_main(m_system, null))
                using (Timer answer = new Timer { Interval = 50 })
                {
                    main.ShowDevices(Program.SearchDevices(m_system, null));
                    TreeView tree = Find<TreeView>(main, "m_tvDevices");
                    // Kept so the address can be set back at the end.
                    string before = ip(cr(tree));
                    answer.Tick += (sender, e) =>
                    {
                        foreach (Form form in System.Windows.Forms.Application.OpenForms)
                        {
                            ui_camera_ip_configuration dialog = form as ui_camera_ip_configuration;
                            if (dialog == null || !dialog.Visible)
                                continue;
                            answer.Stop();
                            // The new address is entered through the field's Text.
                            Find<Control>(dialog, "m_ipv4New").Text = "192.168.100.46";
                            Click(Find<Button>(dialog, "m_btnApply"));
                            return;
                        }
                    };
                    answer.Start();
                    // The selected node picks the camera the IP configuration item acts on.
                    tree.SelectedNode = tree.Nodes.Find("CR3000 CR-0001", true)[0];
                    ((ToolStripMenuItem)typeof(ui_main).GetField("m_tsmiCameraIpConfiguration", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).PerformClick();
                    Assert.Equal("192.168.100.46", ip(cr(tree)));
                    // Set back directly through Module1, without the dialog.
                    Module1.SetCameraIpAddress(m_system, cr(tree), before);
                }
            }
            finally
            {
                SimulatedDevices.Selected = selected;
                Drive.SSD1900.Destroy();
            }
        }

        [Fact]
        public void StartModeLastWithTheProjectGoneOpensNone()
        {
            // A recorded last project whose file does not exist yields null rather than an error.
            m_settings.RecentlySelectedProject(Path.Combine(m_folder, "gone", "gone.tvproj"));
            Assert.Null(Program.OpenStartProject(ProjectStartMode.Last, null, null));
        }

        [Fact]
        public void NewProjectCreatesTheNamedFolderAndProjectFile()
        {
            using (ui_project_new dialog = new ui_project_new())
            {
                // The handlers are attached before NewProject shows the dialog.
                AnswerNewProject(dialog, m_folder, "Bench 1");
                using (Project.Project project = Program.NewProject(dialog, null, null))
                {
                    Assert.Equal("Bench 1", project.Name());
                }
            }
            // The project folder and file are both named after the project.
            Assert.True(File.Exists(Path.Combine(m_folder, "Bench 1", "Bench 1.tvproj")));
            using (Project.Project reread = Program.OpenProject(Path.Combine(m_folder, "Bench 1", "Bench 1.tvproj"), null))
            {
                Assert.NotNull(reread);
            }
        }

        [Theory]
        [InlineData("")]
        [InlineData("a:b")]
        public void NewProjectRefusesAnEmptyOrInvalidName(string name)
        {
            // An empty name and one containing a colon must be refused: NewProject returns null,
            // the dialog never ends with OK, and nothing is written into m_folder.
            using (ui_project_new dialog = new ui_project_new())
            {
                AnswerNewProject(dialog, m_folder, name);
                Assert.Null(Program.NewProject(dialog, null, null));
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Empty(Directory.GetFileSystemEntries(m_folder));
        }

        [Fact]
        public void OptionsStoreTheStartModeCameraSeriesAndSnapshotFormatAndShowThemAgain()
        {
            // These three settings are changed by the test and restored in finally.
            bool cr = m_settings.SearchCamerasCRSeries();
            int format = m_settings.SnapshotAutoFormat();
            int start = m_settings.StartModeProject();
            try
            {
                m_settings.SearchCamerasCRSeries(true);
                m_settings.SnapshotAutoFormat((int)Imaging.ImageFormat.BMP);
                // Implicit mode shows as the "no project at start" radio button.
                m_settings.StartModeProject((int)ProjectStartMode.Implicit);
                using (ui_options options = new ui_options(null))
                {
                    Assert.True(Find<RadioButton>(options, "m_rbProjectAtStartNo").Checked);
                    Find<RadioButton>(options, "m_rbProjectAtStartLast").Checked = true;
                    // Item 0 is the CR series search entry, set to true above and expected to read
                    // false after OK.
                    Find<CheckedListBox>(options, "m_clbSearchForCameraTypes").SetItemChecked(0, false);
                    // Index 2 of the format list must store PNG, replacing the BMP set above.
                    Find<DevExpress.XtraEditors.ListBoxControl>(options, "m_listViewSnapshotAutoImageFormat").SelectedIndex = 2;
                    Click(Find<Button>(options, "m_btnOk"));
                }
                Assert.False(m_settings.SearchCamerasCRSeries());
                Assert.Equal((int)Imaging.ImageFormat.PNG, m_settings.SnapshotAutoFormat());
                Assert.Equal((int)ProjectStartMode.Last, m_settings.StartModeProject());
                // A second options window must show the stored values again.
                using (ui_options options = new ui_options(null))
                {
                    Assert.False(Find<CheckedListBox>(options, "m_clbSearchForCameraTypes").GetItemChecked(0));
                    Assert.Equal(2, Find<DevExpress.XtraEditors.ListBoxControl>(options, "m_listViewSnapshotAutoImageFormat").SelectedIndex);
                }
            }
            finally
            {
                m_settings.SearchCamerasCRSeries(cr);
                m_settings.SnapshotAutoFormat(format);
                m_settings.StartModeProject(start);
            }
        }
    }
}
