using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velsalor.Device;
using Velsalor.Device.Camera;
using Velsalor.DeviceList;
using Velsalor.Drive;

namespace Velsalor
{
    /// <summary>
    /// The camera tabs (ui_camera) and the SSD drive tabs (ui_external_ssd), opened by a
    /// double-click in the device tree. The tabs of the cameras in the synchronization group act
    /// together: what one of them is asked to do, the main window has every one of them do.
    /// </summary>
    public unsafe partial class ui_main
    {
        private delegate void CreateCameraTabDelegate(ObjectContainer container);

        /// <summary>
        /// Opens the tab of the camera the container holds. SyncGroupHandling calls it from a
        /// background thread, so the call goes over to the window's thread.
        /// </summary>
        public void CreateCameraTab(ObjectContainer container)
        {
            if (InvokeRequired)
            {
                Invoke(new CreateCameraTabDelegate(CreateCameraTab), new object[] { container });
                return;
            }
            OpenCameraTab((CameraBase*)container.UnmanagedObject());
        }

        private void m_tvDevices_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ElementManaged element = e.Node as ElementManaged;
            if (element == null)
            {
                return;
            }
            ConnectionData camera = element.GetDevice() as ConnectionData;
            SSDBase drive = element.GetDevice() as SSDBase;
            if (camera != null && element.GetType() != ElementType.CAMERA_PROPERTY)
            {
                OpenCameraTabs(ConnectedCamera(camera));
            }
            else if (drive != null && element.GetType() == ElementType.SSD)
            {
                OpenSsdTab(drive);
            }
        }

        /// <summary>
        /// Opens the camera's tab; for a camera of the synchronization group, the tabs of every
        /// camera of the group, each through a SyncGroupHandling worker.
        /// </summary>
        internal void OpenCameraTabs(CameraBase* camera)
        {
            SynchronizationGroup group = Module1.GetDeviceSyncGroup(m_camSystem);
            if (group == null || !Module1.IsInSyncGroup(m_camSystem, camera))
            {
                OpenCameraTab(camera);
                return;
            }
            for (uint index = 0; index < (uint)group.Count(); index++)
            {
                List<object> parameters = new List<object>();
                parameters.Add(new ObjectContainer(group.GetAt(index)));
                new SyncGroupHandling(this, SyncGroupCommand.CreateCameraTabs, parameters).Run();
            }
        }

        /// <summary>
        /// Opens the camera's tab, or brings it to the front when it is open.
        /// </summary>
        internal Form OpenCameraTab(CameraBase* camera)
        {
            IntPtr key = (IntPtr)camera;
            if (ActivateDocument(key))
            {
                return m_documents[key].Form;
            }
            bool synchronized = Module1.IsInSyncGroup(m_camSystem, camera);
            ui_camera form = new ui_camera(camera, m_camSystem, synchronized, m_logger);
            form.UseFrameGrabber(Module1.OpenFrameGrabber(camera));
            form.EnableParentForm += delegate (object sender, bool value) { EnableWindow(value); };
            form.ProjectSave += delegate (object sender) { RefreshProjectExplorer(); };
            form.CameraMemoryFootageSaved += delegate (object sender, uint first, uint last) { RefreshProjectExplorer(); };
            // Every camera tab is connected: it raises the group's events only while its camera is
            // in the group, which can change while it is open (ShowSyncGroupInTabs).
            ConnectSyncGroupEvents(form);
            AddDocument(key, form, form.Serial());
            return form;
        }

        /// <summary>
        /// Opens the drive's tab, or brings it to the front when it is open.
        /// </summary>
        internal Form OpenSsdTab(SSDBase drive)
        {
            if (ActivateDocument(drive))
            {
                return m_documents[drive].Form;
            }
            ui_external_ssd form = new ui_external_ssd(m_camSystem, drive, m_logger);
            form.EnableParentFormEvent += delegate (object sender, bool value) { EnableWindow(value); };
            form.ExternalSSDSaved += delegate (object sender, uint first, uint last) { RefreshProjectExplorer(); };
            form.ProjectSaveEvent += delegate (object sender)
            {
                if (m_project != null)
                {
                    m_project.Save();
                }
                RefreshProjectExplorer();
            };
            AddDocument(drive, form, "SSD " + (drive.Identifier() + 1));
            return form;
        }

        /// <summary>
        /// The open tabs of the synchronization group's cameras, in the group's order.
        /// </summary>
        private List<ui_camera> SyncGroupTabs()
        {
            List<ui_camera> tabs = new List<ui_camera>();
            SynchronizationGroup group = Module1.GetDeviceSyncGroup(m_camSystem);
            for (uint index = 0; group != null && index < (uint)group.Count(); index++)
            {
                OpenTab open;
                ui_camera tab = m_documents.TryGetValue((IntPtr)group.GetAt(index), out open) ? open.Form as ui_camera : null;
                if (tab != null)
                {
                    tabs.Add(tab);
                }
            }
            return tabs;
        }

        /// <summary>
        /// Tells each open camera tab whether its camera is in the synchronization group, after the
        /// group was made, changed or deleted.
        /// </summary>
        private void ShowSyncGroupInTabs()
        {
            foreach (OpenTab open in m_documents.Values)
            {
                ui_camera tab = open.Form as ui_camera;
                if (tab != null)
                {
                    tab.PartOfSyncGroup(Module1.IsInSyncGroup(m_camSystem, tab.Camera()));
                }
            }
        }

        /// <summary>
        /// A request of one camera tab of the group is carried out by every tab of the group.
        /// </summary>
        private void ConnectSyncGroupEvents(ui_camera form)
        {
            form.LiveStartEvent += delegate (object sender, CameraBase* camera, bool low_resolution) { foreach (ui_camera tab in SyncGroupTabs()) tab.StartLive(low_resolution, true); };
            form.LiveStopEvent += delegate (object sender, CameraBase* camera, int time_out_in_ms) { foreach (ui_camera tab in SyncGroupTabs()) tab.StopLive(time_out_in_ms); };
            form.RecordStartEvent += delegate (object sender, CameraBase* camera, int recording_index) { foreach (ui_camera tab in SyncGroupTabs()) tab.RecordStart(true); };
            form.RecordStopEvent += delegate (object sender, CameraBase* camera, int time_out_in_ms) { foreach (ui_camera tab in SyncGroupTabs()) tab.RecordStop(true, time_out_in_ms); };
            form.RecordTriggerEvent += delegate (object sender, CameraBase* camera) { foreach (ui_camera tab in SyncGroupTabs()) tab.RecordTrigger(true); };
            form.PlayBackStartEvent += delegate (object sender, CameraBase* camera, bool reverse) { foreach (ui_camera tab in SyncGroupTabs()) tab.PlayBackStart(reverse, true); };
            form.PlayBackStopEvent += delegate (object sender, CameraBase* camera) { foreach (ui_camera tab in SyncGroupTabs()) tab.PlayBackStop(true); };
            form.PlayBackNextEvent += delegate (object sender, CameraBase* camera) { foreach (ui_camera tab in SyncGroupTabs()) tab.PlayBackNext(true); };
            form.PlayBackPrevEvent += delegate (object sender, CameraBase* camera) { foreach (ui_camera tab in SyncGroupTabs()) tab.PlayBackPrev(true); };
            form.PlayBackSkipToBeginEvent += delegate (object sender, CameraBase* camera) { foreach (ui_camera tab in SyncGroupTabs()) tab.PlayBackSkipToBegin(true); };
            form.PlayBackSkipToEndEvent += delegate (object sender, CameraBase* camera) { foreach (ui_camera tab in SyncGroupTabs()) tab.PlayBackSkipToEnd(true); };
            form.PlayBackSelectImageEvent += delegate (object sender, int image_no) { foreach (ui_camera tab in SyncGroupTabs()) tab.SelectImage(image_no, true); };
            form.PlayBackSpeedChangedEvent += delegate (object sender, double speed) { foreach (ui_camera tab in SyncGroupTabs()) tab.PlayBackSpeed(speed); };
            form.SetMarkerSetInEvent += delegate (object sender, int image_no) { foreach (ui_camera tab in SyncGroupTabs()) tab.SetMarkerSetIn(image_no); };
            form.SetMarkerSetOutEvent += delegate (object sender, int image_no) { foreach (ui_camera tab in SyncGroupTabs()) tab.SetMarkerSetOut(image_no); };
            form.SetModeCameraMemoryEvent += delegate (object sender) { foreach (ui_camera tab in SyncGroupTabs()) tab.SetModeCameraMemory(); };
            form.SetModeCameraAcquisitionEvent += delegate (object sender) { foreach (ui_camera tab in SyncGroupTabs()) tab.SetModeAcquisition(); };
            form.SnapshotAutoEvent += delegate (object sender) { SyncGroupSnapshot(); };
            form.FootageSaveToProject += delegate (object sender, CameraBase* camera, string name, string description) { SyncGroupFootageSave((ui_camera)sender, name, description); };
        }

        /// <summary>
        /// Every camera of the group writes its snapshot under the same number, each through a
        /// SyncGroupHandling worker; the number then moves on.
        /// </summary>
        private void SyncGroupSnapshot()
        {
            Configuration.Application settings = Configuration.Application.GetInstance();
            int increment = settings.SnapshotAutoNextIncrement();
            settings.SnapshotAutoNextIncrement(increment + 1);
            foreach (ui_camera tab in SyncGroupTabs())
            {
                List<object> parameters = new List<object>();
                parameters.Add(increment);
                new SyncGroupHandling(tab, SyncGroupCommand.Snapshot, parameters).Run();
            }
        }

        /// <summary>
        /// The group's cameras save their ranges as one footage group of the project
        /// (Project.CreateFootageGroup): each camera writes its range into its footage of the group,
        /// and the group spans them all, aligned at their triggers. A name the project has is
        /// refused with the tab's message; a group of one camera saves a footage.
        /// </summary>
        internal bool SyncGroupFootageSave(ui_camera sender, string name, string description)
        {
            List<ui_camera> tabs = SyncGroupTabs();
            if (tabs.Count < 2 || m_project == null || m_project.FootageExist(name))
            {
                bool alone = tabs.Count < 2 && sender.SaveFootageToProject(name, description);
                if (!alone)
                {
                    sender.FootageSaveFailed(name);
                }
                return alone;
            }
            Project.FootageGroup group = m_project.CreateFootageGroup(name, tabs.Count);
            bool saved = true;
            long trigger = long.MinValue, after = long.MinValue;
            for (int index = 0; index < tabs.Count && saved; index++)
            {
                saved = tabs[index].FootageSave(group[index], group[index].Name(), description);
                trigger = Math.Max(trigger, group[index].TriggerPosition());
                after = Math.Max(after, group[index].NumberOfImages() - group[index].TriggerPosition());
            }
            group.TriggerPosition(trigger);
            group.NumberOfImages(trigger + after);
            if (!saved)
            {
                m_project.DeleteFootageGroup(name);
            }
            m_project.Save();
            RefreshProjectExplorer();
            if (!saved)
            {
                sender.FootageSaveFailed(name);
            }
            return saved;
        }
    }
}
