using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Velsalor.Device.Camera;
using Velsalor.ProjectList;
using Velsalor.Resource;

namespace Velsalor
{
    /// <summary>
    /// The main window: the ribbon with the project, device and extras commands, the device tree,
    /// the project explorer with the detail pane of the selected node, and the document tabs.
    /// </summary>
    public partial class ui_main : System.Windows.Forms.Form
    {
        /// <summary>
        /// The number of projects the recent-projects list keeps.
        /// </summary>
        private const int MaxRecentProjects = 8;

        private Application.Logging m_logger;
        private Project.Project m_project;
        private Form m_detail;

        /// <summary>
        /// The window over the program's CamSystem, which the caller creates and destroys.
        /// </summary>
        public unsafe ui_main(CamSystem* system, Application.Logging logger)
        {
            m_camSystem = system;
            m_logger = logger;
            m_project = null;
            m_detail = null;
            InitializeComponent();
            InitializeControls();
            UpdateProjectState();
            UpdateRecentProjects();
            FillDeviceTree();
        }

        #region project

        /// <summary>
        /// Makes the project the open one (the one open before is closed), makes the devices'
        /// synchronization group from the project's (none when it has none), lists it in the
        /// project explorer and stores it as the recent project.
        /// </summary>
        public unsafe void ShowProject(Project.Project project)
        {
            CloseProject();
            m_project = project;
            // The devices' group is made from the project's (or dropped when it has none) before
            // the project is current, so that doing so keeps the project's group.
            Module1.DeleteSyncGroup(m_camSystem);
            Project.SyncGroup stored = project.GetSyncGroup(0);
            if (stored != null)
            {
                Module1.CreateSyncGroup(m_camSystem, stored.Name());
                foreach (ConnectionData camera in m_foundCameras)
                {
                    if (stored.Device(camera.Name()) != null)
                    {
                        Module1.GetDeviceSyncGroup(m_camSystem).Add(ConnectedCamera(camera));
                    }
                }
            }
            Module1.OpenProject(m_camSystem, project);
            string file = ProjectFile(project);
            Configuration.Application settings = Configuration.Application.GetInstance();
            settings.RecentlySelectedProject(file);
            settings.DirectoryLastProject(project.Path());
            AddRecentProject(file);
            LogMessageInfo("Project '" + file + "' is open.");
            FillProjectTree();
            FillDeviceTree();
            UpdateProjectState();
        }

        /// <summary>
        /// Closes the open project; nothing happens when none is open.
        /// </summary>
        public unsafe void CloseProject()
        {
            if (m_project == null)
            {
                return;
            }
            LogMessageInfo("Close project '" + m_project.Name() + "'.");
            CloseDocuments();
            ShowDetail(null);
            m_tvProject.Nodes.Clear();
            Module1.RemoveProject(m_camSystem, m_project);
            m_project = null;
            UpdateProjectState();
        }

        /// <summary>
        /// The project's file, &lt;path&gt;/&lt;name&gt;.tvproj, as it is stored in the recent
        /// projects.
        /// </summary>
        private static string ProjectFile(Project.Project project)
        {
            return Path.Combine(project.Path(), project.Name() + ".tvproj");
        }

        /// <summary>
        /// Opens a project file; an error message when it cannot be read.
        /// </summary>
        private void OpenProjectFile(string file)
        {
            Project.Project project = Program.OpenProject(file, m_logger);
            if (project == null)
            {
                MessageBox.Show(this, Localization.GetString("RSTR_MSG_PROJECT_NOT_OPENED", "The project could not be opened:") + "\n" + file, Localization.GetString("RSTR_CAPTION_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ShowProject(project);
        }

        private void UpdateProjectState()
        {
            bool open = m_project != null;
            m_bbiProjectSave.Enabled = open;
            m_bbiProjectClose.Enabled = open;
            m_bbiExportVideos.Enabled = open;
            this.Text = open ? "Velsalor - " + m_project.Name() : "Velsalor";
        }

        #endregion

        #region recent projects

        /// <summary>
        /// The recent project files, the latest first, as the settings hold them.
        /// </summary>
        internal static List<string> RecentProjects()
        {
            Configuration.Application settings = Configuration.Application.GetInstance();
            List<string> files = new List<string>();
            int count = settings.RecentProjects();
            for (int index = 0; index < count; index++)
            {
                string file = settings.RecentProject(index);
                if (!string.IsNullOrEmpty(file))
                {
                    files.Add(file);
                }
            }
            return files;
        }

        /// <summary>
        /// Puts the file first in the recent projects; a file already listed moves up, and the list
        /// keeps MaxRecentProjects files.
        /// </summary>
        private void AddRecentProject(string file)
        {
            List<string> files = RecentProjects();
            files.RemoveAll(delegate (string listed) { return string.Equals(listed, file, StringComparison.Ordinal); });
            files.Insert(0, file);
            if (files.Count > MaxRecentProjects)
            {
                files.RemoveRange(MaxRecentProjects, files.Count - MaxRecentProjects);
            }
            Configuration.Application settings = Configuration.Application.GetInstance();
            for (int index = 0; index < files.Count; index++)
            {
                settings.RecentProject(index, files[index]);
            }
            settings.RecentProjects(files.Count);
            UpdateRecentProjects();
        }

        private void UpdateRecentProjects()
        {
            m_bsiProjectRecent.LinksPersistInfo.Clear();
            foreach (string file in RecentProjects())
            {
                BarButtonItem item = new BarButtonItem();
                item.Caption = file;
                string recent = file;
                item.ItemClick += delegate (object sender, ItemClickEventArgs e) { OpenProjectFile(recent); };
                m_bsiProjectRecent.LinksPersistInfo.Add(new LinkPersistInfo(item));
            }
            m_bsiProjectRecent.Enabled = m_bsiProjectRecent.LinksPersistInfo.Count > 0;
        }

        #endregion

        #region project explorer

        /// <summary>
        /// Lists the open project: its camera setups, and its footages where a group of more than
        /// one footage holds its members.
        /// </summary>
        private void FillProjectTree()
        {
            m_tvProject.BeginUpdate();
            m_tvProject.Nodes.Clear();
            if (m_project != null)
            {
                Element root = new Element(m_project.Name(), ElementType.PROJECT, m_project);
                Element setups = new Element(Localization.GetString("RSTR_CAMERA_SETUPS", "Camera setups"), ElementType.CAMERA_SETUPS, m_project);
                for (int index = 0; index < m_project.GetNumberOfCameraSetups(); index++)
                {
                    Project.CameraSetup setup = m_project.GetCameraSetup(index);
                    setups.Nodes.Add(new Element(setup.Name(), ElementType.CAMERA_SETUP, setup));
                }
                Element footages = new Element(Localization.GetString("RSTR_FOOTAGES", "Footages"), ElementType.FOOTAGES, m_project);
                for (int index = 0; index < m_project.GetNumberOfFootage(); index++)
                {
                    Project.FootageGroup group = m_project.GetFootageGroup(index);
                    if (group.Count == 1)
                    {
                        footages.Nodes.Add(new Element(group[0].Name(), ElementType.FOOTAGE, group[0]));
                    }
                    else
                    {
                        Element node = new Element(group.Name(), ElementType.FOOTAGE_GROUP, group);
                        foreach (Project.Footage footage in group)
                        {
                            node.Nodes.Add(new Element(footage.Name(), ElementType.FOOTAGE, footage));
                        }
                        footages.Nodes.Add(node);
                    }
                }
                root.Nodes.Add(setups);
                root.Nodes.Add(footages);
                m_tvProject.Nodes.Add(root);
                root.Expand();
                footages.Expand();
            }
            m_tvProject.EndUpdate();
            if (m_tvProject.Nodes.Count > 0)
            {
                m_tvProject.SelectedNode = m_tvProject.Nodes[0];
            }
        }

        /// <summary>
        /// Lists the project again after a change, such as a footage saved into it.
        /// </summary>
        public void RefreshProjectExplorer()
        {
            ShowDetail(null);
            FillProjectTree();
        }

        /// <summary>
        /// Embeds the detail pane in the explorer; the pane shown before is disposed.
        /// </summary>
        private void ShowDetail(Form pane)
        {
            if (m_detail != null)
            {
                m_panelDetail.Controls.Remove(m_detail);
                m_detail.Dispose();
            }
            m_detail = pane;
            if (pane != null)
            {
                pane.TopLevel = false;
                pane.FormBorderStyle = FormBorderStyle.None;
                pane.Dock = DockStyle.Fill;
                m_panelDetail.Controls.Add(pane);
                pane.Show();
            }
        }

        private void m_tvProject_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Element element = e.Node as Element;
            Form pane = null;
            if (element != null)
            {
                switch (element.GetType())
                {
                    case ElementType.PROJECT:
                        pane = new ui_projectexplorer_detail_project((Project.Project)element.GetData(), m_logger);
                        break;
                    case ElementType.CAMERA_SETUP:
                        pane = new ui_projectexplorer_detail_camera_setup((Project.CameraSetup)element.GetData(), m_logger);
                        break;
                    case ElementType.FOOTAGE:
                        pane = new ui_projectexplorer_detail_footage((Project.Footage)element.GetData(), m_logger);
                        break;
                }
            }
            // Shown, the pane takes the focus; the explorer keeps it when the node was selected
            // there, so that the Delete key reaches it.
            bool focus = m_tvProject.Focused || e.Action != TreeViewAction.Unknown;
            ShowDetail(pane);
            if (focus)
            {
                m_tvProject.Focus();
            }
        }

        /// <summary>
        /// A press in the device tree or the project explorer focuses it, as Mono does not after a
        /// message box, so that the Delete key reaches it. A right press selects the node under the
        /// mouse, so that the context menu acts on it: on Mono the menu opens before NodeMouseClick.
        /// </summary>
        private void m_tree_MouseDown(object sender, MouseEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            tree.Focus();
            TreeNode node = tree.GetNodeAt(e.Location);
            if (e.Button == MouseButtons.Right && node != null)
            {
                tree.SelectedNode = node;
            }
        }

        private void m_cmsProject_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_tsmiProjectDelete.Enabled = CanDelete(m_tvProject.SelectedNode as Element);
        }

        private void m_tvProject_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelected();
            }
        }

        private void m_tsmiProjectDelete_Click(object sender, EventArgs e)
        {
            DeleteSelected();
        }

        /// <summary>
        /// Footages, groups, and camera setups that the project lets go can be deleted.
        /// </summary>
        private static bool CanDelete(Element element)
        {
            if (element == null)
            {
                return false;
            }
            switch (element.GetType())
            {
                case ElementType.FOOTAGE:
                case ElementType.FOOTAGE_GROUP:
                    return true;
                case ElementType.CAMERA_SETUP:
                    return ((Project.CameraSetup)element.GetData()).Deletable();
                default:
                    return false;
            }
        }

        /// <summary>
        /// Deletes the selected footage, group or camera setup after asking, then saves the project
        /// and lists it again. A footage of a group is deleted with its group.
        /// </summary>
        private void DeleteSelected()
        {
            Element element = m_tvProject.SelectedNode as Element;
            if (m_project == null || !CanDelete(element))
            {
                return;
            }
            if (element.GetType() == ElementType.FOOTAGE && element.Parent is Element && ((Element)element.Parent).GetType() == ElementType.FOOTAGE_GROUP)
            {
                element = (Element)element.Parent;
            }
            string question = Localization.GetString("RSTR_MSG_DELETE", "Do you really want to delete '{0}'?");
            if (MessageBox.Show(this, string.Format(question, element.Name), Localization.GetString("RSTR_CAPTION_DELETE", "Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                m_tvProject.Focus();
                return;
            }
            DeleteElement(element);
        }

        /// <summary>
        /// Deletes the element's footage, group or camera setup from the open project, saves the
        /// project and lists it again.
        /// </summary>
        internal unsafe void DeleteElement(Element element)
        {
            ShowDetail(null);
            CloseDocumentOf(element.GetData());
            switch (element.GetType())
            {
                case ElementType.FOOTAGE:
                    Module1.DeleteFootage(m_camSystem, element.Name);
                    break;
                case ElementType.FOOTAGE_GROUP:
                    Module1.DeleteFootageGroup(m_camSystem, element.Name);
                    break;
                case ElementType.CAMERA_SETUP:
                    Module1.DeleteCameraSetup(m_camSystem, element.Name);
                    break;
            }
            LogMessageInfo("'" + element.Name + "' deleted from project '" + m_project.Name() + "'.");
            m_project.Save();
            FillProjectTree();
        }

        #endregion

        #region menu

        private void m_bbiProjectNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (ui_project_new dialog = new ui_project_new())
            {
                Project.Project project = Program.NewProject(dialog, this, m_logger);
                if (project != null)
                {
                    ShowProject(project);
                }
            }
        }

        private void m_bbiProjectOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Localization.GetString("RSTR_PROJECT_FILES", "Projects") + " (*.tvproj)|*.tvproj";
                dialog.InitialDirectory = Configuration.Application.GetInstance().DirectoryLastProject();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenProjectFile(dialog.FileName);
                }
            }
        }

        private void m_bbiProjectSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_project != null)
            {
                m_project.Save();
            }
        }

        private void m_bbiProjectClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            CloseProject();
        }

        private void m_bbiOptions_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (ui_options dialog = new ui_options(m_logger))
            {
                dialog.ShowDialog(this);
            }
        }

        private void m_bbiInformation_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (ui_information dialog = new ui_information(m_logger))
            {
                dialog.ShowDialog(this);
            }
        }

        #endregion

        #region closing

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            CloseProject();
            base.OnFormClosed(e);
        }

        #endregion

        #region logging

        private void LogMessageInfo(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageInfo(message);
            }
        }

        #endregion
    }
}
