/*
 * Fills the device tree with the cameras the last search found, the synchronization group held by
 * the CamSystem, and the SSD drives, and runs the tree's context commands. Each found camera gets
 * a native camera object on first use through ConnectedCamera, which caches it by name.
 * FoundCameraOf uses that cache to map a group member's pointer back to its search entry. As a
 * result, a group member appears in the tree only after its object has been made and the camera
 * was found by the latest search. Each synchronization group command changes the device group and,
 * when a project has a group, the project's group, then rebuilds the whole tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velsalor.Device;
using Velsalor.Device.Camera;
using Velsalor.DeviceList;
using Velsalor.Drive;
using Velsalor.Resource;

namespace Velsalor
{
    /// <summary>
    /// The device tree: the cameras and drives found, the synchronization group, and the device
    /// dialogs.
    /// </summary>
    public unsafe partial class ui_main
    {
        /// <summary>
        /// Passed to every Module1 call here for cameras, drives and the synchronization group.
        /// </summary>
        private CamSystem* m_camSystem;
        /// <summary>
        /// Replaced on each ShowDevices call and never null.
        /// </summary>
        private List<ConnectionData> m_foundCameras = new List<ConnectionData>();

        /// <summary>
        /// The camera objects made for found cameras, by the name the search reports; they live in
        /// the CamSystem's camera vector, which frees them.
        /// </summary>
        private readonly Dictionary<string, IntPtr> m_connectedCameras = new Dictionary<string, IntPtr>();

        /// <summary>
        /// Lists the cameras a search found and the drives the CamSystem holds.
        /// </summary>
        public void ShowDevices(List<ConnectionData> cameras)
        {
            // A null search result is treated as no cameras, so the tree still shows its root
            // nodes.
            m_foundCameras = cameras ?? new List<ConnectionData>();
            FillDeviceTree();
        }

        /// <summary>
        /// CoaXPress is checked first, whatever the series. Other cameras are CR if they are
        /// CS_18XX and Sprinter otherwise.
        /// </summary>
        private static ElementType CameraElementType(ConnectionData camera)
        {
            if (camera.InterfaceType() == Device.Camera.Interface.Type.CoaXPress)
            {
                return ElementType.CAMERA_CXP;
            }
            return camera.CameraSeries() == CameraSeries.CS_18XX ? ElementType.CAMERA_CR : ElementType.CAMERA_SPRINTER;
        }

        /// <summary>
        /// Rebuilds every node from scratch, so any command that changes devices just calls this
        /// again. BeginUpdate and EndUpdate prevent a redraw after each node.
        /// </summary>
        private void FillDeviceTree()
        {
            m_tvDevices.BeginUpdate();
            m_tvDevices.Nodes.Clear();
            Element cameras = new Element(Localization.GetString("RSTR_CAMERAS", "Cameras"), ElementType.ROOT);
            foreach (ConnectionData camera in m_foundCameras)
            {
                ElementManaged node = new ElementManaged(camera.Name(), CameraElementType(camera), camera);
                string details = camera.Details();
                if (!string.IsNullOrEmpty(details))
                {
                    // The details child carries the same ConnectionData, so selecting it counts as
                    // selecting the camera.
                    node.Nodes.Add(new ElementManaged(details, ElementType.CAMERA_PROPERTY, camera));
                }
                cameras.Nodes.Add(node);
            }
            m_tvDevices.Nodes.Add(cameras);

            SynchronizationGroup group = Module1.GetDeviceSyncGroup(m_camSystem);
            if (group != null)
            {
                Element sync = new ElementManaged(group.Name(), ElementType.SYNC_GROUP, group);
                // Members with no matching found camera are skipped, so the group node can show
                // fewer children than Count.
                for (uint index = 0; index < (uint)group.Count(); index++)
                {
                    ConnectionData member = FoundCameraOf(group.GetAt(index));
                    if (member != null)
                    {
                        sync.Nodes.Add(new ElementManaged(member.Name(), IsSyncMaster(member) ? ElementType.SYNC_GROUP_NODE_MASTER : ElementType.SYNC_GROUP_NODE_SLAVES, member));
                    }
                }
                m_tvDevices.Nodes.Add(sync);
            }
            // Runs after the synchronization group part of the tree is rebuilt.
            ShowSyncGroupInTabs();

            Element drives = new Element(Localization.GetString("RSTR_SSD_DRIVES", "SSD drives"), ElementType.SSD_GROUP);
            List<SSDBase> list = null;
            // When GetDrives returns nonzero, the SSD node is still added, but it has no drives.
            if (Module1.GetDrives(m_camSystem, ref list) == 0)
            {
                foreach (SSDBase drive in list)
                {
                    // The caption is one above the identifier, so identifier 0 is shown as "SSD
                    // 1".
                    ElementManaged node = new ElementManaged("SSD " + (drive.Identifier() + 1), ElementType.SSD, drive);
                    node.Nodes.Add(new ElementManaged(drive.GetSequenceNumber() + " " + Localization.GetString("RSTR_SEQUENCES", "sequence(s)"), ElementType.SSD_PROPERTY, drive));
                    drives.Nodes.Add(node);
                }
            }
            m_tvDevices.Nodes.Add(drives);
            m_tvDevices.ExpandAll();
            m_tvDevices.EndUpdate();
        }

        /// <summary>
        /// Searches the cameras and drives again and lists them.
        /// </summary>
        public void SearchDevices()
        {
            // The finally block restores the cursor even when the search throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ShowDevices(Program.SearchDevices(m_camSystem, null));
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The camera object of a found camera, made on first use: the base kind for the CR
        /// series, a Camera1900 for the Sprinter/Runner series; it is then connected to its
        /// device (Module1.ConnectCamera), which fills its firmware and capability lists.
        /// </summary>
        internal CameraBase* ConnectedCamera(ConnectionData camera)
        {
            IntPtr known;
            // A cached camera is returned as it is, without connecting it again.
            if (m_connectedCameras.TryGetValue(camera.Name(), out known))
            {
                return (CameraBase*)known;
            }
            // A CS_18XX camera gets a CameraBase and any other series gets a Camera1900, referred
            // to through its CameraBase pointer.
            CameraBase* created = camera.CameraSeries() == CameraSeries.CS_18XX ? Module1.CreateCameraBase(camera.Name()) : (CameraBase*)Module1.CreateCamera1900(camera.Name());
            std.fy* cameras = null;
            Module1.GetCameras(m_camSystem, &cameras);
            Module1.PushBackCamera(cameras, &created);
            // The camera is cached before the connection attempt, so a camera that does not answer
            // is not created again. Later calls return the same object and do not retry the
            // connection.
            m_connectedCameras[camera.Name()] = (IntPtr)created;
            if (Module1.ConnectCamera(created) == 0)
            {
                LogMessageInfo("Camera '" + camera.Name() + "' connected.");
            }
            else
            {
                LogMessageInfo("Camera '" + camera.Name() + "' does not answer.");
            }
            return created;
        }

        /// <summary>
        /// Compares pointers against the cache. The result is null when the camera is not in the
        /// latest search or has no cached object.
        /// </summary>
        private ConnectionData FoundCameraOf(CameraBase* camera)
        {
            foreach (ConnectionData found in m_foundCameras)
            {
                IntPtr known;
                if (m_connectedCameras.TryGetValue(found.Name(), out known) && known == (IntPtr)camera)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The project's record of a camera in the synchronization group; the search reports no
        /// serial number, so the camera's name stands for it.
        /// </summary>
        private static Project.ProjectCamera ProjectCameraOf(ConnectionData camera)
        {
            Project.ProjectCamera record = new Project.ProjectCamera();
            record.Name(camera.Name());
            record.Serial(camera.Name());
            return record;
        }

        private bool IsSyncMaster(ConnectionData camera)
        {
            // No project, or a project with no groups, means no master. Only group 0 is consulted.
            if (m_project == null || m_project.GetNumberOfSyncGroups() == 0)
            {
                return false;
            }
            Project.SyncDevice device = m_project.GetSyncGroup(0).Device(camera.Name());
            return device != null && device.Master();
        }

        #region device tree commands

        private ConnectionData SelectedCamera()
        {
            // Root nodes, drive nodes and the group node give null, while camera, detail and group
            // member nodes give their ConnectionData.
            ElementManaged node = m_tvDevices.SelectedNode as ElementManaged;
            return node == null ? null : node.GetDevice() as ConnectionData;
        }

        private void m_cmsDevices_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConnectionData camera = SelectedCamera();
            SynchronizationGroup group = Module1.GetDeviceSyncGroup(m_camSystem);
            // ContainsKey is checked first so that opening the menu does not create and connect a
            // camera only to test whether it is a member.
            bool member = camera != null && m_connectedCameras.ContainsKey(camera.Name()) && Module1.IsInSyncGroup(m_camSystem, ConnectedCamera(camera));
            // IP configuration is offered only for the CS_18XX series.
            m_tsmiCameraIpConfiguration.Enabled = camera != null && camera.CameraSeries() == CameraSeries.CS_18XX;
            m_tsmiCameraRegister.Enabled = camera != null;
            m_tsmiCameraCommand.Enabled = camera != null;
            m_tsmiSyncGroupCreate.Enabled = group == null;
            m_tsmiSyncGroupRename.Enabled = group != null;
            m_tsmiSyncGroupDelete.Enabled = group != null;
            m_tsmiSyncGroupAdd.Enabled = group != null && camera != null && !member;
            m_tsmiSyncGroupRemove.Enabled = member;
            // Offered only to a member that is not yet master, and only with a project open, since
            // IsSyncMaster reads the project.
            m_tsmiSyncGroupMaster.Enabled = member && m_project != null && !IsSyncMaster(camera);
        }

        private void m_tsmiSearchDevices_Click(object sender, EventArgs e)
        {
            SearchDevices();
        }

        private void m_bbiSearchDevices_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SearchDevices();
        }

        private void m_bbiDiscovery_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The ribbon button runs the same handler as the context menu item.
            m_tsmiDiscovery_Click(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Changes the selected camera's IP address in ui_camera_ip_configuration; the devices are
        /// then searched again, so the tree shows the camera at its new address.
        /// </summary>
        private void m_tsmiCameraIpConfiguration_Click(object sender, EventArgs e)
        {
            ConnectionData camera = SelectedCamera();
            if (camera == null)
            {
                return;
            }
            using (ui_camera_ip_configuration dialog = new ui_camera_ip_configuration(camera))
            {
                // After Cancel nothing is changed and there is no new search.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // A nonzero result shows the error and returns without a new search.
                if (Module1.SetCameraIpAddress(m_camSystem, camera, dialog.GetNewIP()) != 0)
                {
                    MessageBox.Show(this, Localization.GetString("RSTR_MSG_CAMERA_IP_NOT_SET", "The camera's IP address could not be changed."), Localization.GetString("RSTR_CAPTION_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                LogMessageInfo("Camera '" + camera.Name() + "' has the IP address " + dialog.GetNewIP() + ".");
            }
            // Reached only after the address was set, so the tree shows the search result that
            // follows the change.
            SearchDevices();
        }

        private void m_tsmiCameraRegister_Click(object sender, EventArgs e)
        {
            ConnectionData camera = SelectedCamera();
            if (camera != null)
            {
                // The camera object is created and connected here if it does not exist yet.
                using (ui_camera_register dialog = new ui_camera_register(ConnectedCamera(camera), m_logger))
                {
                    dialog.ShowDialog(this);
                }
            }
        }

        private void m_tsmiCameraCommand_Click(object sender, EventArgs e)
        {
            ConnectionData camera = SelectedCamera();
            if (camera != null)
            {
                using (ui_camera_command dialog = new ui_camera_command(ConnectedCamera(camera), m_logger))
                {
                    dialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// The CoaXPress frame grabber's link discovery and bit rate; a message when there is no
        /// board.
        /// </summary>
        private void m_tsmiDiscovery_Click(object sender, EventArgs e)
        {
            // The finally block disposes the core on every path, including the early return when
            // OpenCore fails. ReleaseCore runs only after a successful open and after the dialog
            // has closed.
            CPhxCore* core = Module1.CreatePhxCore();
            try
            {
                if (!Module1.OpenCore(core))
                {
                    MessageBox.Show(this, Localization.GetString("RSTR_MSG_NO_FRAMEGRABBER", "No CoaXPress frame grabber was found."), Localization.GetString("RSTR_CAPTION_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                using (ui_discovery dialog = new ui_discovery(core))
                {
                    dialog.ShowDialog(this);
                }
                Module1.ReleaseCore(core);
            }
            finally
            {
                Module1.DisposeCore(core, 1u);
            }
        }

        private string AskSyncGroupName(string name)
        {
            // InputBox returns an empty string on Cancel, and Trim turns a blank entry into one
            // too, so callers treat length 0 as cancelled.
            return Microsoft.VisualBasic.Interaction.InputBox(Localization.GetString("RSTR_SYNC_GROUP_NAME", "Name of the synchronization group:"), Localization.GetString("RSTR_SYNC_GROUP", "Synchronization group"), name).Trim();
        }

        private void m_tsmiSyncGroupCreate_Click(object sender, EventArgs e)
        {
            string name = AskSyncGroupName(Localization.GetString("RSTR_SYNC_GROUP", "Synchronization group"));
            if (name.Length > 0)
            {
                CreateSyncGroup(name);
            }
        }

        private void m_tsmiSyncGroupRename_Click(object sender, EventArgs e)
        {
            // The menu enables Rename only when a group exists, so the group here is not null.
            string name = AskSyncGroupName(Module1.GetDeviceSyncGroup(m_camSystem).Name());
            if (name.Length > 0)
            {
                Module1.RenameSyncGroup(m_camSystem, name);
                FillDeviceTree();
            }
        }

        private void m_tsmiSyncGroupDelete_Click(object sender, EventArgs e)
        {
            Module1.DeleteSyncGroup(m_camSystem);
            FillDeviceTree();
        }

        private void m_tsmiSyncGroupAdd_Click(object sender, EventArgs e)
        {
            AddToSyncGroup(SelectedCamera());
        }

        private void m_tsmiSyncGroupRemove_Click(object sender, EventArgs e)
        {
            ConnectionData camera = SelectedCamera();
            // The menu enables Remove only for a member, so the camera is not null and is already
            // cached. It is removed from the device group first, then from the project's group
            // when there is one.
            Module1.RemoveSyncCamera(m_camSystem, ConnectedCamera(camera));
            if (m_project != null && m_project.GetNumberOfSyncGroups() > 0)
            {
                Module1.RemoveSyncCamera(m_camSystem, ProjectCameraOf(camera));
            }
            FillDeviceTree();
        }

        private void m_tsmiSyncGroupMaster_Click(object sender, EventArgs e)
        {
            // The master is set through the project's record of the camera. FillDeviceTree then
            // shows it as master through IsSyncMaster.
            Module1.SetSyncMaster(m_camSystem, ProjectCameraOf(SelectedCamera()));
            FillDeviceTree();
        }

        /// <summary>
        /// Makes the synchronization group, in the devices and, with a project open, in the
        /// project.
        /// </summary>
        internal void CreateSyncGroup(string name)
        {
            Module1.CreateSyncGroup(m_camSystem, name);
            LogMessageInfo("Synchronization group '" + name + "' created.");
            // The new group has no members yet, so the tree shows only its name node.
            FillDeviceTree();
        }

        /// <summary>
        /// Adds the camera to the devices' synchronization group and, with a project open, to the
        /// project's; the first camera of the project's group is its master.
        /// </summary>
        internal void AddToSyncGroup(ConnectionData camera)
        {
            // ConnectedCamera makes the object if needed, and that cached object is what lets
            // FillDeviceTree list the camera under the group.
            Module1.GetDeviceSyncGroup(m_camSystem).Add(ConnectedCamera(camera));
            if (m_project != null && m_project.GetNumberOfSyncGroups() > 0)
            {
                Module1.AddSyncCamera(m_camSystem, ProjectCameraOf(camera));
            }
            FillDeviceTree();
        }

        #endregion
    }
}
