using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Ribbon;
using Velsalor.Resource;

namespace Velsalor
{
    partial class ui_main
    {
        private System.ComponentModel.IContainer components = null;
        private RibbonControl m_ribbon;
        private RibbonPage m_rpProject;
        private RibbonPageGroup m_rpgDevices;
        private BarButtonItem m_bbiSearchDevices;
        private BarButtonItem m_bbiDiscovery;
        private RibbonPageGroup m_rpgProject;
        private RibbonPageGroup m_rpgExtras;
        private BarButtonItem m_bbiProjectNew;
        private BarButtonItem m_bbiProjectOpen;
        private BarButtonItem m_bbiProjectSave;
        private BarButtonItem m_bbiProjectClose;
        private BarSubItem m_bsiProjectRecent;
        private BarButtonItem m_bbiExportVideos;
        private BarButtonItem m_bbiOptions;
        private BarButtonItem m_bbiInformation;
        private DockManager m_dockManager;
        private DockPanel m_dpDevices;
        private DockPanel m_dpProject;
        private TreeView m_tvDevices;
        private SplitContainer m_splitProject;
        private TreeView m_tvProject;
        private Panel m_panelDetail;
        private ContextMenuStrip m_cmsProject;
        private ToolStripMenuItem m_tsmiProjectDelete;
        private ContextMenuStrip m_cmsDevices;
        private ToolStripMenuItem m_tsmiSearchDevices;
        private ToolStripMenuItem m_tsmiCameraIpConfiguration;
        private ToolStripMenuItem m_tsmiCameraRegister;
        private ToolStripMenuItem m_tsmiCameraCommand;
        private ToolStripMenuItem m_tsmiDiscovery;
        private ToolStripMenuItem m_tsmiSyncGroupCreate;
        private ToolStripMenuItem m_tsmiSyncGroupRename;
        private ToolStripMenuItem m_tsmiSyncGroupDelete;
        private ToolStripMenuItem m_tsmiSyncGroupAdd;
        private ToolStripMenuItem m_tsmiSyncGroupRemove;
        private ToolStripMenuItem m_tsmiSyncGroupMaster;
        private DocumentManager m_documentManager;
        private TabbedView m_tabbedView;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ribbon = new RibbonControl();
            this.m_rpProject = new RibbonPage();
            this.m_rpgDevices = new RibbonPageGroup();
            this.m_bbiSearchDevices = new BarButtonItem();
            this.m_bbiDiscovery = new BarButtonItem();
            this.m_rpgProject = new RibbonPageGroup();
            this.m_rpgExtras = new RibbonPageGroup();
            this.m_bbiProjectNew = new BarButtonItem();
            this.m_bbiProjectOpen = new BarButtonItem();
            this.m_bbiProjectSave = new BarButtonItem();
            this.m_bbiProjectClose = new BarButtonItem();
            this.m_bsiProjectRecent = new BarSubItem();
            this.m_bbiExportVideos = new BarButtonItem();
            this.m_bbiOptions = new BarButtonItem();
            this.m_bbiInformation = new BarButtonItem();
            this.m_dockManager = new DockManager(this.components);
            this.m_tvDevices = new TreeView();
            this.m_splitProject = new SplitContainer();
            this.m_tvProject = new TreeView();
            this.m_panelDetail = new Panel();
            this.m_cmsProject = new ContextMenuStrip(this.components);
            this.m_tsmiProjectDelete = new ToolStripMenuItem();
            this.m_cmsDevices = new ContextMenuStrip(this.components);
            this.m_tsmiSearchDevices = new ToolStripMenuItem();
            this.m_tsmiCameraIpConfiguration = new ToolStripMenuItem();
            this.m_tsmiCameraRegister = new ToolStripMenuItem();
            this.m_tsmiCameraCommand = new ToolStripMenuItem();
            this.m_tsmiDiscovery = new ToolStripMenuItem();
            this.m_tsmiSyncGroupCreate = new ToolStripMenuItem();
            this.m_tsmiSyncGroupRename = new ToolStripMenuItem();
            this.m_tsmiSyncGroupDelete = new ToolStripMenuItem();
            this.m_tsmiSyncGroupAdd = new ToolStripMenuItem();
            this.m_tsmiSyncGroupRemove = new ToolStripMenuItem();
            this.m_tsmiSyncGroupMaster = new ToolStripMenuItem();
            this.m_documentManager = new DocumentManager(this.components);
            this.m_tabbedView = new TabbedView(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_ribbon)).BeginInit();
            this.SuspendLayout();
            //
            // ribbon: the project page and the extras page
            //
            this.m_bbiProjectNew.Name = "m_bbiProjectNew";
            this.m_bbiProjectNew.ItemClick += new ItemClickEventHandler(this.m_bbiProjectNew_ItemClick);
            this.m_bbiProjectOpen.Name = "m_bbiProjectOpen";
            this.m_bbiProjectOpen.ItemClick += new ItemClickEventHandler(this.m_bbiProjectOpen_ItemClick);
            this.m_bbiProjectSave.Name = "m_bbiProjectSave";
            this.m_bbiProjectSave.ItemClick += new ItemClickEventHandler(this.m_bbiProjectSave_ItemClick);
            this.m_bbiProjectClose.Name = "m_bbiProjectClose";
            this.m_bbiProjectClose.ItemClick += new ItemClickEventHandler(this.m_bbiProjectClose_ItemClick);
            this.m_bsiProjectRecent.Name = "m_bsiProjectRecent";
            this.m_bbiExportVideos.Name = "m_bbiExportVideos";
            this.m_bbiExportVideos.ItemClick += new ItemClickEventHandler(this.m_bbiExportVideos_ItemClick);
            this.m_bbiOptions.Name = "m_bbiOptions";
            this.m_bbiOptions.ItemClick += new ItemClickEventHandler(this.m_bbiOptions_ItemClick);
            this.m_bbiInformation.Name = "m_bbiInformation";
            this.m_bbiInformation.ItemClick += new ItemClickEventHandler(this.m_bbiInformation_ItemClick);
            this.m_bbiSearchDevices.Name = "m_bbiSearchDevices";
            this.m_bbiSearchDevices.ItemClick += new ItemClickEventHandler(this.m_bbiSearchDevices_ItemClick);
            this.m_bbiDiscovery.Name = "m_bbiDiscovery";
            this.m_bbiDiscovery.ItemClick += new ItemClickEventHandler(this.m_bbiDiscovery_ItemClick);
            this.m_rpgDevices.ItemLinks.Add(this.m_bbiSearchDevices);
            this.m_rpgDevices.ItemLinks.Add(this.m_bbiDiscovery);
            this.m_ribbon.Items.AddRange(new BarItem[] { this.m_bbiSearchDevices, this.m_bbiDiscovery });
            this.m_ribbon.Items.AddRange(new BarItem[] { this.m_bbiProjectNew, this.m_bbiProjectOpen, this.m_bbiProjectSave, this.m_bbiProjectClose, this.m_bsiProjectRecent, this.m_bbiExportVideos, this.m_bbiOptions, this.m_bbiInformation });
            this.m_rpgProject.ItemLinks.Add(this.m_bbiProjectNew);
            this.m_rpgProject.ItemLinks.Add(this.m_bbiProjectOpen);
            this.m_rpgProject.ItemLinks.Add(this.m_bbiProjectSave);
            this.m_rpgProject.ItemLinks.Add(this.m_bbiProjectClose);
            this.m_rpgProject.ItemLinks.Add(this.m_bsiProjectRecent, true);
            this.m_rpgProject.ItemLinks.Add(this.m_bbiExportVideos, true);
            this.m_rpgExtras.ItemLinks.Add(this.m_bbiOptions);
            this.m_rpgExtras.ItemLinks.Add(this.m_bbiInformation);
            // One page: the stand-in then shows no page headers, and every group fits.
            this.m_rpProject.Groups.Add(this.m_rpgProject);
            this.m_rpProject.Groups.Add(this.m_rpgDevices);
            this.m_rpProject.Groups.Add(this.m_rpgExtras);
            this.m_ribbon.Pages.AddRange(new RibbonPage[] { this.m_rpProject });
            this.m_ribbon.Height = 40;
            this.m_ribbon.Name = "m_ribbon";
            //
            // device tree
            //
            this.m_tvDevices.Dock = DockStyle.Fill;
            this.m_tvDevices.HideSelection = false;
            this.m_tvDevices.Name = "m_tvDevices";
            this.m_tvDevices.ContextMenuStrip = this.m_cmsDevices;
            this.m_tvDevices.MouseDown += new MouseEventHandler(this.m_tree_MouseDown);
            this.m_tvDevices.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.m_tvDevices_NodeMouseDoubleClick);
            this.m_tsmiSearchDevices.Name = "m_tsmiSearchDevices";
            this.m_tsmiSearchDevices.Click += new System.EventHandler(this.m_tsmiSearchDevices_Click);
            this.m_tsmiCameraIpConfiguration.Name = "m_tsmiCameraIpConfiguration";
            this.m_tsmiCameraIpConfiguration.Click += new System.EventHandler(this.m_tsmiCameraIpConfiguration_Click);
            this.m_tsmiCameraRegister.Name = "m_tsmiCameraRegister";
            this.m_tsmiCameraRegister.Click += new System.EventHandler(this.m_tsmiCameraRegister_Click);
            this.m_tsmiCameraCommand.Name = "m_tsmiCameraCommand";
            this.m_tsmiCameraCommand.Click += new System.EventHandler(this.m_tsmiCameraCommand_Click);
            this.m_tsmiDiscovery.Name = "m_tsmiDiscovery";
            this.m_tsmiDiscovery.Click += new System.EventHandler(this.m_tsmiDiscovery_Click);
            this.m_tsmiSyncGroupCreate.Name = "m_tsmiSyncGroupCreate";
            this.m_tsmiSyncGroupCreate.Click += new System.EventHandler(this.m_tsmiSyncGroupCreate_Click);
            this.m_tsmiSyncGroupRename.Name = "m_tsmiSyncGroupRename";
            this.m_tsmiSyncGroupRename.Click += new System.EventHandler(this.m_tsmiSyncGroupRename_Click);
            this.m_tsmiSyncGroupDelete.Name = "m_tsmiSyncGroupDelete";
            this.m_tsmiSyncGroupDelete.Click += new System.EventHandler(this.m_tsmiSyncGroupDelete_Click);
            this.m_tsmiSyncGroupAdd.Name = "m_tsmiSyncGroupAdd";
            this.m_tsmiSyncGroupAdd.Click += new System.EventHandler(this.m_tsmiSyncGroupAdd_Click);
            this.m_tsmiSyncGroupRemove.Name = "m_tsmiSyncGroupRemove";
            this.m_tsmiSyncGroupRemove.Click += new System.EventHandler(this.m_tsmiSyncGroupRemove_Click);
            this.m_tsmiSyncGroupMaster.Name = "m_tsmiSyncGroupMaster";
            this.m_tsmiSyncGroupMaster.Click += new System.EventHandler(this.m_tsmiSyncGroupMaster_Click);
            this.m_cmsDevices.Items.AddRange(new ToolStripItem[] { this.m_tsmiSearchDevices, new ToolStripSeparator(), this.m_tsmiCameraIpConfiguration, this.m_tsmiCameraRegister, this.m_tsmiCameraCommand, this.m_tsmiDiscovery, new ToolStripSeparator(), this.m_tsmiSyncGroupCreate, this.m_tsmiSyncGroupRename, this.m_tsmiSyncGroupDelete, this.m_tsmiSyncGroupAdd, this.m_tsmiSyncGroupRemove, this.m_tsmiSyncGroupMaster });
            this.m_cmsDevices.Opening += new System.ComponentModel.CancelEventHandler(this.m_cmsDevices_Opening);
            //
            // project explorer: the tree above, the detail pane of the selected node below
            //
            this.m_tvProject.Dock = DockStyle.Fill;
            this.m_tvProject.HideSelection = false;
            this.m_tvProject.Name = "m_tvProject";
            this.m_tvProject.ContextMenuStrip = this.m_cmsProject;
            this.m_tvProject.AfterSelect += new TreeViewEventHandler(this.m_tvProject_AfterSelect);
            this.m_tvProject.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.m_tvProject_NodeMouseDoubleClick);
            this.m_tvProject.MouseDown += new MouseEventHandler(this.m_tree_MouseDown);
            this.m_tvProject.KeyDown += new KeyEventHandler(this.m_tvProject_KeyDown);
            this.m_tsmiProjectDelete.Name = "m_tsmiProjectDelete";
            this.m_tsmiProjectDelete.Click += new System.EventHandler(this.m_tsmiProjectDelete_Click);
            this.m_cmsProject.Items.Add(this.m_tsmiProjectDelete);
            this.m_cmsProject.Opening += new System.ComponentModel.CancelEventHandler(this.m_cmsProject_Opening);
            this.m_panelDetail.Dock = DockStyle.Fill;
            this.m_panelDetail.BackColor = System.Drawing.Color.White;
            this.m_panelDetail.Name = "m_panelDetail";
            this.m_splitProject.Dock = DockStyle.Fill;
            this.m_splitProject.Orientation = Orientation.Horizontal;
            this.m_splitProject.Name = "m_splitProject";
            this.m_splitProject.Panel1.Controls.Add(this.m_tvProject);
            this.m_splitProject.Panel2.Controls.Add(this.m_panelDetail);
            //
            // form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Name = "ui_main";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Velsalor";
            //
            // document tabs fill what the panels leave
            //
            this.m_documentManager.View = this.m_tabbedView;
            this.m_documentManager.ContainerControl = this;
            //
            // dock panels: the devices on the left, the project explorer on the right
            //
            this.m_dockManager.Form = this;
            this.m_dpDevices = this.m_dockManager.AddPanel(DockingStyle.Left);
            this.m_dpDevices.Name = "m_dpDevices";
            this.m_dpDevices.Width = 260;
            this.m_dpDevices.Options.ShowCloseButton = false;
            this.m_dpDevices.Controls.Add(this.m_tvDevices);
            this.m_dpProject = this.m_dockManager.AddPanel(DockingStyle.Right);
            this.m_dpProject.Name = "m_dpProject";
            this.m_dpProject.Width = 320;
            this.m_dpProject.Options.ShowCloseButton = false;
            this.m_dpProject.Controls.Add(this.m_splitProject);
            this.Controls.Add(this.m_ribbon);
            this.m_ribbon.SendToBack();
            ((System.ComponentModel.ISupportInitialize)(this.m_ribbon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The localized texts.
        /// </summary>
        private void InitializeControls()
        {
            m_rpProject.Text = Localization.GetString("RSTR_PROJECT", "Project");
            m_rpgProject.Text = Localization.GetString("RSTR_PROJECT", "Project");
            m_rpgExtras.Text = Localization.GetString("RSTR_EXTRAS", "Extras");
            m_rpgDevices.Text = Localization.GetString("RSTR_DEVICES", "Devices");
            m_bbiSearchDevices.Caption = Localization.GetString("RSTR_SEARCH_DEVICES", "Search again");
            m_bbiDiscovery.Caption = Localization.GetString("RSTR_DISCOVERY", "CoaXPress discovery ...");
            m_bbiProjectNew.Caption = Localization.GetString("RSTR_NEW", "New");
            m_bbiProjectOpen.Caption = Localization.GetString("RSTR_OPEN", "Open");
            m_bbiProjectSave.Caption = Localization.GetString("RSTR_SAVE", "Save");
            m_bbiProjectClose.Caption = Localization.GetString("RSTR_CLOSE", "Close");
            m_bsiProjectRecent.Caption = Localization.GetString("RSTR_RECENT_PROJECTS", "Recent projects");
            m_bbiExportVideos.Caption = Localization.GetString("RSTR_EXPORT_VIDEOS", "Export videos");
            m_bbiOptions.Caption = Localization.GetString("RSTR_OPTIONS", "Options");
            m_bbiInformation.Caption = Localization.GetString("RSTR_INFORMATION", "Information");
            m_dpDevices.Text = Localization.GetString("RSTR_DEVICES", "Devices");
            m_dpProject.Text = Localization.GetString("RSTR_PROJECT_EXPLORER", "Project explorer");
            m_tsmiSearchDevices.Text = Localization.GetString("RSTR_SEARCH_DEVICES", "Search again");
            m_tsmiCameraIpConfiguration.Text = Localization.GetString("RSTR_CAMERA_IP_CONFIGURATION", "IP address ...");
            m_tsmiCameraRegister.Text = Localization.GetString("RSTR_CAMERA_REGISTER", "Registers ...");
            m_tsmiCameraCommand.Text = Localization.GetString("RSTR_CAMERA_COMMAND", "Camera command ...");
            m_tsmiDiscovery.Text = Localization.GetString("RSTR_DISCOVERY", "CoaXPress discovery ...");
            m_tsmiSyncGroupCreate.Text = Localization.GetString("RSTR_SYNC_GROUP_CREATE", "Create synchronization group ...");
            m_tsmiSyncGroupRename.Text = Localization.GetString("RSTR_SYNC_GROUP_RENAME", "Rename synchronization group ...");
            m_tsmiSyncGroupDelete.Text = Localization.GetString("RSTR_SYNC_GROUP_DELETE", "Delete synchronization group");
            m_tsmiSyncGroupAdd.Text = Localization.GetString("RSTR_SYNC_GROUP_ADD", "Add to synchronization group");
            m_tsmiSyncGroupRemove.Text = Localization.GetString("RSTR_SYNC_GROUP_REMOVE", "Remove from synchronization group");
            m_tsmiSyncGroupMaster.Text = Localization.GetString("RSTR_SYNC_GROUP_MASTER", "Master of the synchronization group");
            m_tsmiProjectDelete.Text = Localization.GetString("RSTR_DELETE", "Delete");
        }
    }
}
