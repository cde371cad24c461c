namespace Velsalor
{
    partial class ui_external_ssd
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ui_external_ssd));
            this.m_ribbonFootage = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.m_rbtnFootageSkipToBegin = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootagePrevImage = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootageReverse = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootageStop = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootagePlay = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootageNextImage = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootageSkipToEnd = new DevExpress.XtraBars.BarButtonItem();
            this.m_placeholder01 = new DevExpress.XtraBars.BarStaticItem();
            this.m_placeholder02 = new DevExpress.XtraBars.BarStaticItem();
            this.m_reditFootageSpeed = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootageZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootageZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootageZoomOrigin = new DevExpress.XtraBars.BarButtonItem();
            this.m_rmenuImageRotateRight = new DevExpress.XtraBars.BarSubItem();
            this.m_rbtnImageRotateRight_0 = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnImageRotateRight_90 = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnImageRotateRight_180 = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnImageRotateRight_270 = new DevExpress.XtraBars.BarButtonItem();
            this.m_rmenuImageMirror = new DevExpress.XtraBars.BarSubItem();
            this.m_rbtnImageMirrorHorizontal = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnImageMirrorVertical = new DevExpress.XtraBars.BarButtonItem();
            this.m_rmenuImageRotateLeft = new DevExpress.XtraBars.BarSubItem();
            this.m_rbtnImageRotateLeft_0 = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnImageRotateLeft_90 = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnImageRotateLeft_180 = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnImageRotateLeft_270 = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnImageProcessing = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnHistogram = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnExternalSSDSetIn = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnExternalSSDSetOut = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnExternalSSDSaveToProject = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnCorrectionFPNEnable = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootageZoomFit = new DevExpress.XtraBars.BarButtonItem();
            this.m_ribbonPageExternalSSD = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.m_ribbonFootagePlayBack = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonGroupFootage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonFootageImage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonFootageZoom = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonGroupCorrection = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonGroupAnalysis = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonGroupPlayback = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_dockManagerFootage = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.m_dockPanelSequences = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.m_scSequences = new DevExpress.XtraEditors.SplitContainerControl();
            this.m_panelSequenceList = new System.Windows.Forms.Panel();
            this.m_lbSequences = new System.Windows.Forms.ListBox();
            this.m_cmenuSSDSequence = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cbtnSSDSequenceDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cbtnSSDSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cbtnSSDSequenceEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cbtnSSDSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cbtnSSDSaveSequences = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cbtnSSDExportToAVI = new System.Windows.Forms.ToolStripMenuItem();
            this.m_panelSequenceDetails = new System.Windows.Forms.Panel();
            this.m_tsSSDSequence = new System.Windows.Forms.ToolStrip();
            this.m_tsbtnSSDSequenceDelete = new System.Windows.Forms.ToolStripButton();
            this.m_tsbtnSSDSequenceEdit = new System.Windows.Forms.ToolStripButton();
            this.m_tsbtnSSDSequencesSaveToProject = new System.Windows.Forms.ToolStripButton();
            this.m_tsbtnSSDSequencesExportAVI = new System.Windows.Forms.ToolStripButton();
            this.m_dockPanelLeft = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.m_dockPanelRight = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.m_ribbonGroupZoom = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_statusBarFootage = new System.Windows.Forms.StatusStrip();
            this.m_toolStripStatusInformation = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_toolStripStatusSpacer = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_toolStripStatusZoomLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_toolStripStatusZoom = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_toolStripStatusRotationLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_toolStripStatusRotation = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_threadFootage = new System.ComponentModel.BackgroundWorker();
            this.m_timerThumbnailsRefresh = new System.Windows.Forms.Timer(this.components);
            this.m_radialMenu = new DevExpress.XtraBars.Ribbon.RadialMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_ribbonFootage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dockManagerFootage)).BeginInit();
            this.m_dockPanelSequences.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_scSequences)).BeginInit();
            this.m_scSequences.SuspendLayout();
            this.m_panelSequenceList.SuspendLayout();
            this.m_cmenuSSDSequence.SuspendLayout();
            this.m_tsSSDSequence.SuspendLayout();
            this.m_dockPanelLeft.SuspendLayout();
            this.m_dockPanelRight.SuspendLayout();
            this.m_statusBarFootage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_radialMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ribbonFootage
            // 
            this.m_ribbonFootage.AllowMinimizeRibbon = false;
            this.m_ribbonFootage.ExpandCollapseItem.Id = 0;
            this.m_ribbonFootage.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_ribbonFootage.ExpandCollapseItem,
            this.m_rbtnFootageSkipToBegin,
            this.m_rbtnFootagePrevImage,
            this.m_rbtnFootageReverse,
            this.m_rbtnFootageStop,
            this.m_rbtnFootagePlay,
            this.m_rbtnFootageNextImage,
            this.m_rbtnFootageSkipToEnd,
            this.m_placeholder01,
            this.m_placeholder02,
            this.m_reditFootageSpeed,
            this.barButtonItem2,
            this.m_rbtnFootageZoomIn,
            this.m_rbtnFootageZoomOut,
            this.m_rbtnFootageZoomOrigin,
            this.m_rmenuImageRotateRight,
            this.m_rmenuImageMirror,
            this.m_rbtnImageRotateRight_0,
            this.m_rbtnImageRotateRight_90,
            this.m_rbtnImageMirrorHorizontal,
            this.m_rbtnImageMirrorVertical,
            this.m_rbtnImageRotateRight_180,
            this.m_rbtnImageRotateRight_270,
            this.m_rmenuImageRotateLeft,
            this.m_rbtnImageRotateLeft_0,
            this.m_rbtnImageRotateLeft_90,
            this.m_rbtnImageRotateLeft_180,
            this.m_rbtnImageRotateLeft_270,
            this.m_rbtnImageProcessing,
            this.m_rbtnHistogram,
            this.m_rbtnExternalSSDSetIn,
            this.m_rbtnExternalSSDSetOut,
            this.m_rbtnExternalSSDSaveToProject,
            this.m_rbtnCorrectionFPNEnable,
            this.m_rbtnFootageZoomFit});
            this.m_ribbonFootage.Location = new System.Drawing.Point(0, 0);
            this.m_ribbonFootage.MaxItemId = 89;
            this.m_ribbonFootage.Name = "m_ribbonFootage";
            this.m_ribbonFootage.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.m_ribbonPageExternalSSD});
            this.m_ribbonFootage.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.m_ribbonFootage.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.m_ribbonFootage.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.m_ribbonFootage.ShowToolbarCustomizeItem = false;
            this.m_ribbonFootage.Size = new System.Drawing.Size(1324, 117);
            this.m_ribbonFootage.Toolbar.ShowCustomizeItem = false;
            this.m_ribbonFootage.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // m_rbtnFootageSkipToBegin
            // 
            this.m_rbtnFootageSkipToBegin.Caption = "%SKIPTOBEGIN%";
            this.m_rbtnFootageSkipToBegin.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageSkipToBegin.Glyph")));
            this.m_rbtnFootageSkipToBegin.Id = 1;
            this.m_rbtnFootageSkipToBegin.Name = "m_rbtnFootageSkipToBegin";
            this.m_rbtnFootageSkipToBegin.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootageSkipToBegin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageSkipToBegin_ItemClick);
            // 
            // m_rbtnFootagePrevImage
            // 
            this.m_rbtnFootagePrevImage.Caption = "%PREIMAGE%";
            this.m_rbtnFootagePrevImage.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootagePrevImage.Glyph")));
            this.m_rbtnFootagePrevImage.Id = 2;
            this.m_rbtnFootagePrevImage.Name = "m_rbtnFootagePrevImage";
            this.m_rbtnFootagePrevImage.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootagePrevImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootagePrevImage_ItemClick);
            // 
            // m_rbtnFootageReverse
            // 
            this.m_rbtnFootageReverse.Caption = "%REVERSE%";
            this.m_rbtnFootageReverse.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageReverse.Glyph")));
            this.m_rbtnFootageReverse.Id = 3;
            this.m_rbtnFootageReverse.Name = "m_rbtnFootageReverse";
            this.m_rbtnFootageReverse.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootageReverse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageReverse_ItemClick);
            // 
            // m_rbtnFootageStop
            // 
            this.m_rbtnFootageStop.Caption = "%STOP%";
            this.m_rbtnFootageStop.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageStop.Glyph")));
            this.m_rbtnFootageStop.Id = 4;
            this.m_rbtnFootageStop.Name = "m_rbtnFootageStop";
            this.m_rbtnFootageStop.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootageStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageStop_ItemClick);
            // 
            // m_rbtnFootagePlay
            // 
            this.m_rbtnFootagePlay.Caption = "%PLAY%";
            this.m_rbtnFootagePlay.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootagePlay.Glyph")));
            this.m_rbtnFootagePlay.Id = 5;
            this.m_rbtnFootagePlay.Name = "m_rbtnFootagePlay";
            this.m_rbtnFootagePlay.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootagePlay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootagePlay_ItemClick);
            // 
            // m_rbtnFootageNextImage
            // 
            this.m_rbtnFootageNextImage.Caption = "%NEXTIMAGE%";
            this.m_rbtnFootageNextImage.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageNextImage.Glyph")));
            this.m_rbtnFootageNextImage.Id = 6;
            this.m_rbtnFootageNextImage.Name = "m_rbtnFootageNextImage";
            this.m_rbtnFootageNextImage.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootageNextImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageNextImage_ItemClick);
            // 
            // m_rbtnFootageSkipToEnd
            // 
            this.m_rbtnFootageSkipToEnd.Caption = "%SKIPTOEND%";
            this.m_rbtnFootageSkipToEnd.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageSkipToEnd.Glyph")));
            this.m_rbtnFootageSkipToEnd.Id = 7;
            this.m_rbtnFootageSkipToEnd.Name = "m_rbtnFootageSkipToEnd";
            this.m_rbtnFootageSkipToEnd.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootageSkipToEnd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageSkipToEnd_ItemClick);
            // 
            // m_placeholder01
            // 
            this.m_placeholder01.Caption = "%PLACEHOLDER%";
            this.m_placeholder01.Id = 9;
            this.m_placeholder01.Name = "m_placeholder01";
            this.m_placeholder01.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // m_placeholder02
            // 
            this.m_placeholder02.Caption = "%PLACEHOLDER%";
            this.m_placeholder02.Id = 10;
            this.m_placeholder02.Name = "m_placeholder02";
            this.m_placeholder02.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // m_reditFootageSpeed
            // 
            this.m_reditFootageSpeed.Caption = "%SPEED%";
            this.m_reditFootageSpeed.Edit = this.repositoryItemComboBox1;
            this.m_reditFootageSpeed.Id = 11;
            this.m_reditFootageSpeed.Name = "m_reditFootageSpeed";
            this.m_reditFootageSpeed.EditValueChanged += new System.EventHandler(this.m_reditFootageSpeed_EditValueChanged);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 24;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // m_rbtnFootageZoomIn
            // 
            this.m_rbtnFootageZoomIn.Caption = "%ZOOM_IN%";
            this.m_rbtnFootageZoomIn.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageZoomIn.Glyph")));
            this.m_rbtnFootageZoomIn.Id = 25;
            this.m_rbtnFootageZoomIn.Name = "m_rbtnFootageZoomIn";
            this.m_rbtnFootageZoomIn.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootageZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageZoomIn_ItemClick);
            // 
            // m_rbtnFootageZoomOut
            // 
            this.m_rbtnFootageZoomOut.Caption = "%ZOOM_OUT%";
            this.m_rbtnFootageZoomOut.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageZoomOut.Glyph")));
            this.m_rbtnFootageZoomOut.Id = 26;
            this.m_rbtnFootageZoomOut.Name = "m_rbtnFootageZoomOut";
            this.m_rbtnFootageZoomOut.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootageZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageZoomOut_ItemClick);
            // 
            // m_rbtnFootageZoomOrigin
            // 
            this.m_rbtnFootageZoomOrigin.Caption = "%100%%";
            this.m_rbtnFootageZoomOrigin.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageZoomOrigin.Glyph")));
            this.m_rbtnFootageZoomOrigin.Id = 27;
            this.m_rbtnFootageZoomOrigin.Name = "m_rbtnFootageZoomOrigin";
            this.m_rbtnFootageZoomOrigin.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootageZoomOrigin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageZoomOrigin_ItemClick);
            // 
            // m_rmenuImageRotateRight
            // 
            this.m_rmenuImageRotateRight.Caption = "%ROTATE_RIGHT%";
            this.m_rmenuImageRotateRight.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rmenuImageRotateRight.Glyph")));
            this.m_rmenuImageRotateRight.Id = 28;
            this.m_rmenuImageRotateRight.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rmenuImageRotateRight.LargeGlyph")));
            this.m_rmenuImageRotateRight.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnImageRotateRight_0),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnImageRotateRight_90),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnImageRotateRight_180),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnImageRotateRight_270)});
            this.m_rmenuImageRotateRight.Name = "m_rmenuImageRotateRight";
            this.m_rmenuImageRotateRight.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rmenuImageRotateRight.ItemDoubleClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rmenuImageRotateRight_ItemDoubleClick);
            // 
            // m_rbtnImageRotateRight_0
            // 
            this.m_rbtnImageRotateRight_0.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnImageRotateRight_0.Caption = "%0%";
            this.m_rbtnImageRotateRight_0.Down = true;
            this.m_rbtnImageRotateRight_0.Id = 30;
            this.m_rbtnImageRotateRight_0.Name = "m_rbtnImageRotateRight_0";
            this.m_rbtnImageRotateRight_0.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateRight_0_ItemClick);
            // 
            // m_rbtnImageRotateRight_90
            // 
            this.m_rbtnImageRotateRight_90.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnImageRotateRight_90.Caption = "%90%";
            this.m_rbtnImageRotateRight_90.Id = 31;
            this.m_rbtnImageRotateRight_90.Name = "m_rbtnImageRotateRight_90";
            this.m_rbtnImageRotateRight_90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateRight_90_ItemClick);
            // 
            // m_rbtnImageRotateRight_180
            // 
            this.m_rbtnImageRotateRight_180.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnImageRotateRight_180.Caption = "%180%";
            this.m_rbtnImageRotateRight_180.Id = 38;
            this.m_rbtnImageRotateRight_180.Name = "m_rbtnImageRotateRight_180";
            this.m_rbtnImageRotateRight_180.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateRight_180_ItemClick);
            // 
            // m_rbtnImageRotateRight_270
            // 
            this.m_rbtnImageRotateRight_270.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnImageRotateRight_270.Caption = "%270%";
            this.m_rbtnImageRotateRight_270.Id = 39;
            this.m_rbtnImageRotateRight_270.Name = "m_rbtnImageRotateRight_270";
            this.m_rbtnImageRotateRight_270.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateRight_270_ItemClick);
            // 
            // m_rmenuImageMirror
            // 
            this.m_rmenuImageMirror.Caption = "%MIRROR%";
            this.m_rmenuImageMirror.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rmenuImageMirror.Glyph")));
            this.m_rmenuImageMirror.Id = 29;
            this.m_rmenuImageMirror.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rmenuImageMirror.LargeGlyph")));
            this.m_rmenuImageMirror.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnImageMirrorHorizontal),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnImageMirrorVertical)});
            this.m_rmenuImageMirror.Name = "m_rmenuImageMirror";
            this.m_rmenuImageMirror.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // m_rbtnImageMirrorHorizontal
            // 
            this.m_rbtnImageMirrorHorizontal.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnImageMirrorHorizontal.Caption = "%HORIZONTAL%";
            this.m_rbtnImageMirrorHorizontal.Id = 32;
            this.m_rbtnImageMirrorHorizontal.Name = "m_rbtnImageMirrorHorizontal";
            this.m_rbtnImageMirrorHorizontal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageMirrorHorizontal_ItemClick);
            // 
            // m_rbtnImageMirrorVertical
            // 
            this.m_rbtnImageMirrorVertical.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnImageMirrorVertical.Caption = "%VERTICAL%";
            this.m_rbtnImageMirrorVertical.Id = 33;
            this.m_rbtnImageMirrorVertical.Name = "m_rbtnImageMirrorVertical";
            this.m_rbtnImageMirrorVertical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageMirrorVertical_ItemClick);
            // 
            // m_rmenuImageRotateLeft
            // 
            this.m_rmenuImageRotateLeft.Caption = "%ROTATE_LEFT%";
            this.m_rmenuImageRotateLeft.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rmenuImageRotateLeft.Glyph")));
            this.m_rmenuImageRotateLeft.Id = 41;
            this.m_rmenuImageRotateLeft.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rmenuImageRotateLeft.LargeGlyph")));
            this.m_rmenuImageRotateLeft.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnImageRotateLeft_0),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnImageRotateLeft_90),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnImageRotateLeft_180),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnImageRotateLeft_270)});
            this.m_rmenuImageRotateLeft.Name = "m_rmenuImageRotateLeft";
            this.m_rmenuImageRotateLeft.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rmenuImageRotateLeft.ItemDoubleClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rmenuImageRotateLeft_ItemDoubleClick);
            // 
            // m_rbtnImageRotateLeft_0
            // 
            this.m_rbtnImageRotateLeft_0.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnImageRotateLeft_0.Caption = "%0%";
            this.m_rbtnImageRotateLeft_0.Down = true;
            this.m_rbtnImageRotateLeft_0.Id = 42;
            this.m_rbtnImageRotateLeft_0.Name = "m_rbtnImageRotateLeft_0";
            this.m_rbtnImageRotateLeft_0.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateLeft_0_ItemClick);
            // 
            // m_rbtnImageRotateLeft_90
            // 
            this.m_rbtnImageRotateLeft_90.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnImageRotateLeft_90.Caption = "%90%";
            this.m_rbtnImageRotateLeft_90.Id = 43;
            this.m_rbtnImageRotateLeft_90.Name = "m_rbtnImageRotateLeft_90";
            this.m_rbtnImageRotateLeft_90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateLeft_90_ItemClick);
            // 
            // m_rbtnImageRotateLeft_180
            // 
            this.m_rbtnImageRotateLeft_180.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnImageRotateLeft_180.Caption = "%180%";
            this.m_rbtnImageRotateLeft_180.Id = 44;
            this.m_rbtnImageRotateLeft_180.Name = "m_rbtnImageRotateLeft_180";
            this.m_rbtnImageRotateLeft_180.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateLeft_180_ItemClick);
            // 
            // m_rbtnImageRotateLeft_270
            // 
            this.m_rbtnImageRotateLeft_270.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnImageRotateLeft_270.Caption = "%270%";
            this.m_rbtnImageRotateLeft_270.Id = 45;
            this.m_rbtnImageRotateLeft_270.Name = "m_rbtnImageRotateLeft_270";
            this.m_rbtnImageRotateLeft_270.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateLeft_270_ItemClick);
            // 
            // m_rbtnImageProcessing
            // 
            this.m_rbtnImageProcessing.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnImageProcessing.Caption = "%PROCESSING%";
            this.m_rbtnImageProcessing.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnImageProcessing.Glyph")));
            this.m_rbtnImageProcessing.Id = 50;
            this.m_rbtnImageProcessing.Name = "m_rbtnImageProcessing";
            this.m_rbtnImageProcessing.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnImageProcessing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageProcessing_ItemClick);
            // 
            // m_rbtnHistogram
            // 
            this.m_rbtnHistogram.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnHistogram.Caption = "%HISTOGRAM%";
            this.m_rbtnHistogram.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnHistogram.Glyph")));
            this.m_rbtnHistogram.Id = 59;
            this.m_rbtnHistogram.Name = "m_rbtnHistogram";
            this.m_rbtnHistogram.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnHistogram.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnHistogram_ItemClick);
            // 
            // m_rbtnExternalSSDSetIn
            // 
            this.m_rbtnExternalSSDSetIn.Caption = "%SETIN%";
            this.m_rbtnExternalSSDSetIn.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnExternalSSDSetIn.Glyph")));
            this.m_rbtnExternalSSDSetIn.Id = 65;
            this.m_rbtnExternalSSDSetIn.Name = "m_rbtnExternalSSDSetIn";
            this.m_rbtnExternalSSDSetIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnExternalSSDSetIn_ItemClick);
            // 
            // m_rbtnExternalSSDSetOut
            // 
            this.m_rbtnExternalSSDSetOut.Caption = "%SETOUT%";
            this.m_rbtnExternalSSDSetOut.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnExternalSSDSetOut.Glyph")));
            this.m_rbtnExternalSSDSetOut.Id = 66;
            this.m_rbtnExternalSSDSetOut.Name = "m_rbtnExternalSSDSetOut";
            this.m_rbtnExternalSSDSetOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnExternalSSDSetOut_ItemClick);
            // 
            // m_rbtnExternalSSDSaveToProject
            // 
            this.m_rbtnExternalSSDSaveToProject.Caption = "%SAVE_TO_PROJECT%";
            this.m_rbtnExternalSSDSaveToProject.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnExternalSSDSaveToProject.Glyph")));
            this.m_rbtnExternalSSDSaveToProject.Id = 67;
            this.m_rbtnExternalSSDSaveToProject.Name = "m_rbtnExternalSSDSaveToProject";
            this.m_rbtnExternalSSDSaveToProject.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnExternalSSDSaveToProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnExternalSSDSaveToProject_ItemClick);
            // 
            // m_rbtnCorrectionFPNEnable
            // 
            this.m_rbtnCorrectionFPNEnable.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnCorrectionFPNEnable.Caption = "%ENABLE%";
            this.m_rbtnCorrectionFPNEnable.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnCorrectionFPNEnable.Glyph")));
            this.m_rbtnCorrectionFPNEnable.Id = 69;
            this.m_rbtnCorrectionFPNEnable.Name = "m_rbtnCorrectionFPNEnable";
            this.m_rbtnCorrectionFPNEnable.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnCorrectionFPNEnable.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnCorrectionFPNEnable_DownChanged);
            // 
            // m_rbtnFootageZoomFit
            // 
            this.m_rbtnFootageZoomFit.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnFootageZoomFit.Caption = "%FIT%";
            this.m_rbtnFootageZoomFit.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageZoomFit.Glyph")));
            this.m_rbtnFootageZoomFit.Id = 71;
            this.m_rbtnFootageZoomFit.Name = "m_rbtnFootageZoomFit";
            this.m_rbtnFootageZoomFit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootageZoomFit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageZoomFit_ItemClick);
            // 
            // m_ribbonPageExternalSSD
            // 
            this.m_ribbonPageExternalSSD.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.m_ribbonFootagePlayBack,
            this.m_ribbonGroupFootage,
            this.m_ribbonFootageImage,
            this.m_ribbonFootageZoom,
            this.m_ribbonGroupCorrection,
            this.m_ribbonGroupAnalysis});
            this.m_ribbonPageExternalSSD.Name = "m_ribbonPageExternalSSD";
            this.m_ribbonPageExternalSSD.Text = "SSD";
            // 
            // m_ribbonFootagePlayBack
            // 
            this.m_ribbonFootagePlayBack.AllowMinimize = false;
            this.m_ribbonFootagePlayBack.ItemLinks.Add(this.m_rbtnFootageSkipToBegin);
            this.m_ribbonFootagePlayBack.ItemLinks.Add(this.m_rbtnFootagePrevImage);
            this.m_ribbonFootagePlayBack.ItemLinks.Add(this.m_rbtnFootageReverse);
            this.m_ribbonFootagePlayBack.ItemLinks.Add(this.m_rbtnFootageStop);
            this.m_ribbonFootagePlayBack.ItemLinks.Add(this.m_rbtnFootagePlay);
            this.m_ribbonFootagePlayBack.ItemLinks.Add(this.m_rbtnFootageNextImage);
            this.m_ribbonFootagePlayBack.ItemLinks.Add(this.m_rbtnFootageSkipToEnd);
            this.m_ribbonFootagePlayBack.ItemLinks.Add(this.m_reditFootageSpeed);
            this.m_ribbonFootagePlayBack.ItemLinks.Add(this.m_placeholder01);
            this.m_ribbonFootagePlayBack.ItemLinks.Add(this.m_placeholder02);
            this.m_ribbonFootagePlayBack.Name = "m_ribbonFootagePlayBack";
            this.m_ribbonFootagePlayBack.ShowCaptionButton = false;
            this.m_ribbonFootagePlayBack.Text = "%PLAYBACK%";
            // 
            // m_ribbonGroupFootage
            // 
            this.m_ribbonGroupFootage.AllowMinimize = false;
            this.m_ribbonGroupFootage.ItemLinks.Add(this.m_rbtnExternalSSDSetIn);
            this.m_ribbonGroupFootage.ItemLinks.Add(this.m_rbtnExternalSSDSetOut);
            this.m_ribbonGroupFootage.ItemLinks.Add(this.m_rbtnExternalSSDSaveToProject);
            this.m_ribbonGroupFootage.Name = "m_ribbonGroupFootage";
            this.m_ribbonGroupFootage.Text = "%FOOTAGE%";
            // 
            // m_ribbonFootageImage
            // 
            this.m_ribbonFootageImage.AllowMinimize = false;
            this.m_ribbonFootageImage.ItemLinks.Add(this.m_rbtnImageProcessing);
            this.m_ribbonFootageImage.ItemLinks.Add(this.m_rmenuImageRotateLeft);
            this.m_ribbonFootageImage.ItemLinks.Add(this.m_rmenuImageRotateRight, false, "", "", true);
            this.m_ribbonFootageImage.ItemLinks.Add(this.m_rmenuImageMirror);
            this.m_ribbonFootageImage.Name = "m_ribbonFootageImage";
            this.m_ribbonFootageImage.ShowCaptionButton = false;
            this.m_ribbonFootageImage.Text = "%IMAGE%";
            // 
            // m_ribbonFootageZoom
            // 
            this.m_ribbonFootageZoom.AllowMinimize = false;
            this.m_ribbonFootageZoom.ItemLinks.Add(this.m_rbtnFootageZoomIn);
            this.m_ribbonFootageZoom.ItemLinks.Add(this.m_rbtnFootageZoomOut);
            this.m_ribbonFootageZoom.ItemLinks.Add(this.m_rbtnFootageZoomOrigin);
            this.m_ribbonFootageZoom.ItemLinks.Add(this.m_rbtnFootageZoomFit);
            this.m_ribbonFootageZoom.Name = "m_ribbonFootageZoom";
            this.m_ribbonFootageZoom.ShowCaptionButton = false;
            this.m_ribbonFootageZoom.Text = "%ZOOM%";
            // 
            // m_ribbonGroupCorrection
            // 
            this.m_ribbonGroupCorrection.AllowMinimize = false;
            this.m_ribbonGroupCorrection.ItemLinks.Add(this.m_rbtnCorrectionFPNEnable);
            this.m_ribbonGroupCorrection.Name = "m_ribbonGroupCorrection";
            this.m_ribbonGroupCorrection.Text = "%CORRECTION%";
            // 
            // m_ribbonGroupAnalysis
            // 
            this.m_ribbonGroupAnalysis.AllowMinimize = false;
            this.m_ribbonGroupAnalysis.ItemLinks.Add(this.m_rbtnHistogram);
            this.m_ribbonGroupAnalysis.Name = "m_ribbonGroupAnalysis";
            this.m_ribbonGroupAnalysis.Text = "%ANALYSIS%";
            // 
            // m_ribbonGroupPlayback
            // 
            this.m_ribbonGroupPlayback.Name = "m_ribbonGroupPlayback";
            this.m_ribbonGroupPlayback.ShowCaptionButton = false;
            this.m_ribbonGroupPlayback.Text = "%PLAYBACK%";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.ShowCaptionButton = false;
            this.ribbonPageGroup2.Text = "%PLAYBACK%";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            this.ribbonPageGroup3.Text = "%PLAYBACK%";
            // 
            // m_dockManagerFootage
            // 
            this.m_dockManagerFootage.DockingOptions.FloatOnDblClick = false;
            this.m_dockManagerFootage.Form = this;
            this.m_dockManagerFootage.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.m_dockPanelSequences,
            this.m_dockPanelLeft,
            this.m_dockPanelRight});
            this.m_dockManagerFootage.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane"});
            // 
            // m_dockPanelSequences
            // 
            this.m_dockPanelSequences.Controls.Add(this.dockPanel1_Container);
            this.m_dockPanelSequences.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.m_dockPanelSequences.ID = new System.Guid("632d06a4-f4d9-42ed-8392-b2d5fb49aa69");
            this.m_dockPanelSequences.Location = new System.Drawing.Point(0, 117);
            this.m_dockPanelSequences.Name = "m_dockPanelSequences";
            this.m_dockPanelSequences.Options.AllowDockAsTabbedDocument = false;
            this.m_dockPanelSequences.Options.AllowDockBottom = false;
            this.m_dockPanelSequences.Options.AllowDockFill = false;
            this.m_dockPanelSequences.Options.AllowDockRight = false;
            this.m_dockPanelSequences.Options.AllowDockTop = false;
            this.m_dockPanelSequences.Options.AllowFloating = false;
            this.m_dockPanelSequences.Options.FloatOnDblClick = false;
            this.m_dockPanelSequences.Options.ShowAutoHideButton = false;
            this.m_dockPanelSequences.Options.ShowCloseButton = false;
            this.m_dockPanelSequences.Options.ShowMaximizeButton = false;
            this.m_dockPanelSequences.OriginalSize = new System.Drawing.Size(275, 200);
            this.m_dockPanelSequences.Size = new System.Drawing.Size(275, 502);
            this.m_dockPanelSequences.Text = "%SEQUENCES%";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.m_scSequences);
            this.dockPanel1_Container.Controls.Add(this.m_tsSSDSequence);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(267, 475);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // m_scSequences
            // 
            this.m_scSequences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_scSequences.Horizontal = false;
            this.m_scSequences.Location = new System.Drawing.Point(0, 25);
            this.m_scSequences.Name = "m_scSequences";
            // 
            // m_scSequences.Panel1
            // 
            this.m_scSequences.Panel1.Controls.Add(this.m_panelSequenceList);
            this.m_scSequences.Panel1.Text = "Panel1";
            // 
            // m_scSequences.Panel2
            // 
            this.m_scSequences.Panel2.Controls.Add(this.m_panelSequenceDetails);
            this.m_scSequences.Panel2.Text = "Panel2";
            this.m_scSequences.Size = new System.Drawing.Size(267, 450);
            this.m_scSequences.SplitterPosition = 232;
            this.m_scSequences.TabIndex = 3;
            this.m_scSequences.Text = "splitContainerControl1";
            // 
            // m_panelSequenceList
            // 
            this.m_panelSequenceList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.m_panelSequenceList.Controls.Add(this.m_lbSequences);
            this.m_panelSequenceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelSequenceList.Location = new System.Drawing.Point(0, 0);
            this.m_panelSequenceList.Name = "m_panelSequenceList";
            this.m_panelSequenceList.Size = new System.Drawing.Size(267, 232);
            this.m_panelSequenceList.TabIndex = 0;
            // 
            // m_lbSequences
            // 
            this.m_lbSequences.ContextMenuStrip = this.m_cmenuSSDSequence;
            this.m_lbSequences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbSequences.FormattingEnabled = true;
            this.m_lbSequences.Location = new System.Drawing.Point(0, 0);
            this.m_lbSequences.Name = "m_lbSequences";
            this.m_lbSequences.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_lbSequences.Size = new System.Drawing.Size(267, 232);
            this.m_lbSequences.TabIndex = 1;
            this.m_lbSequences.SelectedIndexChanged += new System.EventHandler(this.m_lbSequences_SelectedIndexChanged);
            this.m_lbSequences.DoubleClick += new System.EventHandler(this.m_lbSequences_DoubleClick);
            // 
            // m_cmenuSSDSequence
            // 
            this.m_cmenuSSDSequence.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cbtnSSDSequenceDelete,
            this.m_cbtnSSDSeparator1,
            this.m_cbtnSSDSequenceEdit,
            this.m_cbtnSSDSeparator2,
            this.m_cbtnSSDSaveSequences,
            this.m_cbtnSSDExportToAVI});
            this.m_cmenuSSDSequence.Name = "m_cmenuSSDSequence";
            this.m_cmenuSSDSequence.Size = new System.Drawing.Size(261, 126);
            // 
            // m_cbtnSSDSequenceDelete
            // 
            this.m_cbtnSSDSequenceDelete.Name = "m_cbtnSSDSequenceDelete";
            this.m_cbtnSSDSequenceDelete.Size = new System.Drawing.Size(260, 22);
            this.m_cbtnSSDSequenceDelete.Text = "%DELETE%";
            this.m_cbtnSSDSequenceDelete.Click += new System.EventHandler(this.m_cbtnSSDSequenceDelete_Click);
            // 
            // m_cbtnSSDSeparator1
            // 
            this.m_cbtnSSDSeparator1.Name = "m_cbtnSSDSeparator1";
            this.m_cbtnSSDSeparator1.Size = new System.Drawing.Size(257, 6);
            // 
            // m_cbtnSSDSequenceEdit
            // 
            this.m_cbtnSSDSequenceEdit.Name = "m_cbtnSSDSequenceEdit";
            this.m_cbtnSSDSequenceEdit.Size = new System.Drawing.Size(260, 22);
            this.m_cbtnSSDSequenceEdit.Text = "%EDIT_DESCRIPTION%";
            this.m_cbtnSSDSequenceEdit.Click += new System.EventHandler(this.m_cbtnSSDSequenceEdit_Click);
            // 
            // m_cbtnSSDSeparator2
            // 
            this.m_cbtnSSDSeparator2.Name = "m_cbtnSSDSeparator2";
            this.m_cbtnSSDSeparator2.Size = new System.Drawing.Size(257, 6);
            // 
            // m_cbtnSSDSaveSequences
            // 
            this.m_cbtnSSDSaveSequences.Name = "m_cbtnSSDSaveSequences";
            this.m_cbtnSSDSaveSequences.Size = new System.Drawing.Size(260, 22);
            this.m_cbtnSSDSaveSequences.Text = "%SAVE_SEQUENCES_TO_PROJECT%";
            this.m_cbtnSSDSaveSequences.Click += new System.EventHandler(this.m_cbtnSSDSaveSequences_Click);
            // 
            // m_cbtnSSDExportToAVI
            // 
            this.m_cbtnSSDExportToAVI.Name = "m_cbtnSSDExportToAVI";
            this.m_cbtnSSDExportToAVI.Size = new System.Drawing.Size(260, 22);
            this.m_cbtnSSDExportToAVI.Text = "%EXPORT_SEQUENCES_TO_AVI%";
            this.m_cbtnSSDExportToAVI.Click += new System.EventHandler(this.m_cbtnSSDExportToAVI_Click);
            // 
            // m_panelSequenceDetails
            // 
            this.m_panelSequenceDetails.AutoScroll = true;
            this.m_panelSequenceDetails.BackColor = System.Drawing.Color.White;
            this.m_panelSequenceDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelSequenceDetails.Location = new System.Drawing.Point(0, 0);
            this.m_panelSequenceDetails.Name = "m_panelSequenceDetails";
            this.m_panelSequenceDetails.Size = new System.Drawing.Size(267, 213);
            this.m_panelSequenceDetails.TabIndex = 0;
            // 
            // m_tsSSDSequence
            // 
            this.m_tsSSDSequence.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsbtnSSDSequenceDelete,
            this.m_tsbtnSSDSequenceEdit,
            this.m_tsbtnSSDSequencesSaveToProject,
            this.m_tsbtnSSDSequencesExportAVI});
            this.m_tsSSDSequence.Location = new System.Drawing.Point(0, 0);
            this.m_tsSSDSequence.Name = "m_tsSSDSequence";
            this.m_tsSSDSequence.Size = new System.Drawing.Size(267, 25);
            this.m_tsSSDSequence.TabIndex = 2;
            this.m_tsSSDSequence.Text = "toolStrip1";
            // 
            // m_tsbtnSSDSequenceDelete
            // 
            this.m_tsbtnSSDSequenceDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsbtnSSDSequenceDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnSSDSequenceDelete.Image")));
            this.m_tsbtnSSDSequenceDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbtnSSDSequenceDelete.Name = "m_tsbtnSSDSequenceDelete";
            this.m_tsbtnSSDSequenceDelete.Size = new System.Drawing.Size(23, 22);
            this.m_tsbtnSSDSequenceDelete.Text = "%DELETE%";
            this.m_tsbtnSSDSequenceDelete.Click += new System.EventHandler(this.m_tsbtnSSDSequenceDelete_Click);
            // 
            // m_tsbtnSSDSequenceEdit
            // 
            this.m_tsbtnSSDSequenceEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsbtnSSDSequenceEdit.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnSSDSequenceEdit.Image")));
            this.m_tsbtnSSDSequenceEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbtnSSDSequenceEdit.Name = "m_tsbtnSSDSequenceEdit";
            this.m_tsbtnSSDSequenceEdit.Size = new System.Drawing.Size(23, 22);
            this.m_tsbtnSSDSequenceEdit.Text = "%EDIT_DESCRIPTION%";
            this.m_tsbtnSSDSequenceEdit.Click += new System.EventHandler(this.m_tsbtnSSDSequenceEdit_Click);
            // 
            // m_tsbtnSSDSequencesSaveToProject
            // 
            this.m_tsbtnSSDSequencesSaveToProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsbtnSSDSequencesSaveToProject.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnSSDSequencesSaveToProject.Image")));
            this.m_tsbtnSSDSequencesSaveToProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbtnSSDSequencesSaveToProject.Name = "m_tsbtnSSDSequencesSaveToProject";
            this.m_tsbtnSSDSequencesSaveToProject.Size = new System.Drawing.Size(23, 22);
            this.m_tsbtnSSDSequencesSaveToProject.Text = "%SAVE_SEQUENCES%";
            this.m_tsbtnSSDSequencesSaveToProject.Click += new System.EventHandler(this.m_tsbtnSSDSequencesSaveToProject_Click);
            // 
            // m_tsbtnSSDSequencesExportAVI
            // 
            this.m_tsbtnSSDSequencesExportAVI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsbtnSSDSequencesExportAVI.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnSSDSequencesExportAVI.Image")));
            this.m_tsbtnSSDSequencesExportAVI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbtnSSDSequencesExportAVI.Name = "m_tsbtnSSDSequencesExportAVI";
            this.m_tsbtnSSDSequencesExportAVI.Size = new System.Drawing.Size(23, 22);
            this.m_tsbtnSSDSequencesExportAVI.Text = "%EXPORT_SEQUENCES_TO_AVI%";
            this.m_tsbtnSSDSequencesExportAVI.Click += new System.EventHandler(this.m_tsbtnSSDSequencesExportAVI_Click);
            // 
            // m_dockPanelLeft
            // 
            this.m_dockPanelLeft.Controls.Add(this.controlContainer1);
            this.m_dockPanelLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.m_dockPanelLeft.ID = new System.Guid("eee40889-7ba2-4a45-8728-96a0c8ee02a4");
            this.m_dockPanelLeft.Location = new System.Drawing.Point(275, 117);
            this.m_dockPanelLeft.Name = "m_dockPanelLeft";
            this.m_dockPanelLeft.Options.AllowDockAsTabbedDocument = false;
            this.m_dockPanelLeft.Options.AllowDockBottom = false;
            this.m_dockPanelLeft.Options.AllowDockFill = false;
            this.m_dockPanelLeft.Options.AllowDockRight = false;
            this.m_dockPanelLeft.Options.AllowDockTop = false;
            this.m_dockPanelLeft.Options.AllowFloating = false;
            this.m_dockPanelLeft.Options.FloatOnDblClick = false;
            this.m_dockPanelLeft.Options.ShowAutoHideButton = false;
            this.m_dockPanelLeft.Options.ShowCloseButton = false;
            this.m_dockPanelLeft.Options.ShowMaximizeButton = false;
            this.m_dockPanelLeft.OriginalSize = new System.Drawing.Size(133, 200);
            this.m_dockPanelLeft.Size = new System.Drawing.Size(133, 502);
            this.m_dockPanelLeft.Text = "%IMAGE_PROCESSING%";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(4, 23);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(125, 475);
            this.controlContainer1.TabIndex = 0;
            // 
            // m_dockPanelRight
            // 
            this.m_dockPanelRight.Controls.Add(this.dockPanel2_Container);
            this.m_dockPanelRight.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.m_dockPanelRight.FloatSize = new System.Drawing.Size(280, 600);
            this.m_dockPanelRight.ID = new System.Guid("1e8512b6-5984-4f5f-a637-8e63cfb52362");
            this.m_dockPanelRight.Location = new System.Drawing.Point(1124, 117);
            this.m_dockPanelRight.Name = "m_dockPanelRight";
            this.m_dockPanelRight.Options.AllowDockAsTabbedDocument = false;
            this.m_dockPanelRight.Options.AllowDockBottom = false;
            this.m_dockPanelRight.Options.AllowDockFill = false;
            this.m_dockPanelRight.Options.AllowDockLeft = false;
            this.m_dockPanelRight.Options.AllowDockTop = false;
            this.m_dockPanelRight.Options.FloatOnDblClick = false;
            this.m_dockPanelRight.Options.ShowAutoHideButton = false;
            this.m_dockPanelRight.Options.ShowCloseButton = false;
            this.m_dockPanelRight.Options.ShowMaximizeButton = false;
            this.m_dockPanelRight.OriginalSize = new System.Drawing.Size(200, 200);
            this.m_dockPanelRight.Size = new System.Drawing.Size(200, 502);
            this.m_dockPanelRight.Text = "%ANALYSIS%";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(192, 475);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // m_ribbonGroupZoom
            // 
            this.m_ribbonGroupZoom.Name = "m_ribbonGroupZoom";
            this.m_ribbonGroupZoom.Text = "%ZOOM%";
            // 
            // m_statusBarFootage
            // 
            this.m_statusBarFootage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripStatusInformation,
            this.m_toolStripStatusSpacer,
            this.m_toolStripStatusZoomLabel,
            this.m_toolStripStatusZoom,
            this.m_toolStripStatusRotationLabel,
            this.m_toolStripStatusRotation});
            this.m_statusBarFootage.Location = new System.Drawing.Point(0, 619);
            this.m_statusBarFootage.Name = "m_statusBarFootage";
            this.m_statusBarFootage.Size = new System.Drawing.Size(1324, 22);
            this.m_statusBarFootage.TabIndex = 4;
            // 
            // m_toolStripStatusInformation
            // 
            this.m_toolStripStatusInformation.Name = "m_toolStripStatusInformation";
            this.m_toolStripStatusInformation.Size = new System.Drawing.Size(106, 17);
            this.m_toolStripStatusInformation.Text = "%INFORMATION%";
            // 
            // m_toolStripStatusSpacer
            // 
            this.m_toolStripStatusSpacer.Name = "m_toolStripStatusSpacer";
            this.m_toolStripStatusSpacer.Size = new System.Drawing.Size(837, 17);
            this.m_toolStripStatusSpacer.Spring = true;
            // 
            // m_toolStripStatusZoomLabel
            // 
            this.m_toolStripStatusZoomLabel.Name = "m_toolStripStatusZoomLabel";
            this.m_toolStripStatusZoomLabel.Size = new System.Drawing.Size(63, 17);
            this.m_toolStripStatusZoomLabel.Text = "%ZOOM%";
            // 
            // m_toolStripStatusZoom
            // 
            this.m_toolStripStatusZoom.Name = "m_toolStripStatusZoom";
            this.m_toolStripStatusZoom.Size = new System.Drawing.Size(102, 17);
            this.m_toolStripStatusZoom.Text = "%ZOOM_VALUE%";
            // 
            // m_toolStripStatusRotationLabel
            // 
            this.m_toolStripStatusRotationLabel.Name = "m_toolStripStatusRotationLabel";
            this.m_toolStripStatusRotationLabel.Size = new System.Drawing.Size(81, 17);
            this.m_toolStripStatusRotationLabel.Text = "%ROTATION%";
            // 
            // m_toolStripStatusRotation
            // 
            this.m_toolStripStatusRotation.Name = "m_toolStripStatusRotation";
            this.m_toolStripStatusRotation.Size = new System.Drawing.Size(120, 17);
            this.m_toolStripStatusRotation.Text = "%ROTATION_VALUE%";
            // 
            // m_threadFootage
            // 
            this.m_threadFootage.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadFootage_DoWork);
            this.m_threadFootage.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadFootage_RunWorkerCompleted);
            // 
            // m_timerThumbnailsRefresh
            // 
            this.m_timerThumbnailsRefresh.Interval = 1000;
            this.m_timerThumbnailsRefresh.Tick += new System.EventHandler(this.m_timerThumbnailsRefresh_Tick);
            // 
            // m_radialMenu
            // 
            this.m_radialMenu.Glyph = ((System.Drawing.Image)(resources.GetObject("m_radialMenu.Glyph")));
            this.m_radialMenu.InnerRadius = 0;
            this.m_radialMenu.ItemLinks.Add(this.m_rmenuImageRotateLeft);
            this.m_radialMenu.ItemLinks.Add(this.m_rmenuImageRotateRight);
            this.m_radialMenu.ItemLinks.Add(this.m_rmenuImageMirror);
            this.m_radialMenu.ItemLinks.Add(this.m_rbtnFootageZoomOrigin);
            this.m_radialMenu.ItemLinks.Add(this.m_rbtnFootageZoomOut);
            this.m_radialMenu.ItemLinks.Add(this.m_rbtnFootageZoomIn);
            this.m_radialMenu.ItemLinks.Add(this.m_rbtnFootageZoomFit);
            this.m_radialMenu.MenuColor = System.Drawing.SystemColors.Highlight;
            this.m_radialMenu.Name = "m_radialMenu";
            this.m_radialMenu.Ribbon = this.m_ribbonFootage;
            // 
            // ui_external_ssd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1324, 641);
            this.Controls.Add(this.m_dockPanelRight);
            this.Controls.Add(this.m_dockPanelLeft);
            this.Controls.Add(this.m_dockPanelSequences);
            this.Controls.Add(this.m_statusBarFootage);
            this.Controls.Add(this.m_ribbonFootage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ui_external_ssd";
            this.Text = "ui_footage";
            this.Resize += new System.EventHandler(this.ui_external_ssd_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.m_ribbonFootage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dockManagerFootage)).EndInit();
            this.m_dockPanelSequences.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_scSequences)).EndInit();
            this.m_scSequences.ResumeLayout(false);
            this.m_panelSequenceList.ResumeLayout(false);
            this.m_cmenuSSDSequence.ResumeLayout(false);
            this.m_tsSSDSequence.ResumeLayout(false);
            this.m_tsSSDSequence.PerformLayout();
            this.m_dockPanelLeft.ResumeLayout(false);
            this.m_dockPanelRight.ResumeLayout(false);
            this.m_statusBarFootage.ResumeLayout(false);
            this.m_statusBarFootage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_radialMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region EventhandlerFootageViewUI

        private void m_rbtnFootagePlay_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Play();
        }

        private void m_rbtnFootageStop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Stop(false);
        }

        private void m_rbtnFootageSkipToBegin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SkipToBegin();
        }

        private void m_rbtnFootageSkipToEnd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SkipToEnd();
        }

        private void m_rbtnFootagePrevImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrevImage();
        }

        private void m_rbtnFootageNextImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NextImage();
        }

        private void m_rbtnFootageReverse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PlayReverse();
        }

        private void m_reditFootageSpeed_EditValueChanged(object sender, System.EventArgs e)
        {
            if (m_uiImageView != null)
            {
                m_playback_speed = System.Convert.ToDouble(m_reditFootageSpeed.EditValue);
            }
        }

        private void m_rbtnFootageZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_rbtnFootageZoomFit.Down = false;
            ZoomIn();
        }

        private void m_rbtnFootageZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_rbtnFootageZoomFit.Down = false;
            ZoomOut();
        }

        private void m_rbtnFootageZoomOrigin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_rbtnFootageZoomFit.Down = false;
            ZoomOrigin();
        }

        private void m_rbtnFootageZoomFit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ZoomFit();
        }
        #endregion
        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl m_ribbonFootage;
        private DevExpress.XtraBars.Ribbon.RibbonPage m_ribbonPageExternalSSD;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup m_ribbonFootagePlayBack;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup m_ribbonGroupPlayback;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem m_rbtnFootageSkipToBegin;
        private DevExpress.XtraBars.BarButtonItem m_rbtnFootagePrevImage;
        private DevExpress.XtraBars.BarButtonItem m_rbtnFootageReverse;
        private DevExpress.XtraBars.BarButtonItem m_rbtnFootageStop;
        private DevExpress.XtraBars.BarButtonItem m_rbtnFootagePlay;
        private DevExpress.XtraBars.BarButtonItem m_rbtnFootageNextImage;
        private DevExpress.XtraBars.BarButtonItem m_rbtnFootageSkipToEnd;
        private DevExpress.XtraBars.BarStaticItem m_placeholder01;
        private DevExpress.XtraBars.BarStaticItem m_placeholder02;
        private DevExpress.XtraBars.BarEditItem m_reditFootageSpeed;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private ui_image_view m_uiImageView;
        private ui_image_processing m_uiImageProcessing;
        private ui_camera_histogram m_uiHistogram;
        private Application.Logging m_logger;
        unsafe private CamSystem* m_camSystem;
        private Drive.SSDBase m_drive;
        private DevExpress.XtraBars.Docking.DockManager m_dockManagerFootage;
        private DevExpress.XtraBars.Docking.DockPanel m_dockPanelSequences;
        private long m_sequences;
        private long m_current_sequence;
        private string m_string_correction_enabled;
        private string m_string_correction_disabled;
        private readonly Drive.SequenceHeader m_current_sequence_header;
        private readonly Project.ProcessingParameter m_processing_parameter;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup m_ribbonGroupZoom;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup m_ribbonFootageZoom;
        private DevExpress.XtraBars.BarButtonItem m_rbtnFootageZoomIn;
        private DevExpress.XtraBars.BarButtonItem m_rbtnFootageZoomOut;
        private DevExpress.XtraBars.BarButtonItem m_rbtnFootageZoomOrigin;
        private ulong m_sequence_first_image;
        private ulong m_sequence_last_image;
        private ulong m_sequence_set_in;
        private ulong m_sequence_set_out;
        private ulong m_sequence_current_image;
        private bool m_show_histogram;
        private bool m_playback_is_stopped;
        private bool m_playback_stop;
        private bool m_cancel_export;
        private double m_playback_speed;
        private bool m_playback_reverse;
        private bool m_imageIsShown;
        private bool m_manual_selected;
        private ulong m_manual_selected_image;
        private ulong m_timestamp_reference;
        private ulong m_timestamp_difference;
        private ulong m_time_marker;
        private bool m_cancel_save_sequence;
        private int m_fpn_data_res_x;
        private int m_fpn_data_res_y;
        private int m_fpn_correction_data_cropped_size;
        private int[] m_fpn_correction_data;
        private int[] m_fpn_correction_data_cropped;
        private int m_fpn_correction_data_average;
        private string m_current_camera_serial_number;
        private bool m_correct_fpn;
        private bool m_correct_fpn_possible;
        private double m_image_no_increment;
        private int m_start_read_image_tick;
        private int m_stop_read_image_tick;
        private DevExpress.XtraBars.BarSubItem m_rmenuImageRotateRight;
        private DevExpress.XtraBars.BarButtonItem m_rbtnImageRotateRight_0;
        private DevExpress.XtraBars.BarButtonItem m_rbtnImageRotateRight_90;
        private DevExpress.XtraBars.BarSubItem m_rmenuImageMirror;
        private DevExpress.XtraBars.BarButtonItem m_rbtnImageMirrorHorizontal;
        private DevExpress.XtraBars.BarButtonItem m_rbtnImageMirrorVertical;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup m_ribbonFootageImage;
        private DevExpress.XtraBars.BarButtonItem m_rbtnImageRotateRight_180;
        private DevExpress.XtraBars.BarButtonItem m_rbtnImageRotateRight_270;
        private DevExpress.XtraBars.BarSubItem m_rmenuImageRotateLeft;
        private DevExpress.XtraBars.BarButtonItem m_rbtnImageRotateLeft_0;
        private DevExpress.XtraBars.BarButtonItem m_rbtnImageRotateLeft_90;
        private DevExpress.XtraBars.BarButtonItem m_rbtnImageRotateLeft_180;
        private DevExpress.XtraBars.BarButtonItem m_rbtnImageRotateLeft_270;
        private DevExpress.XtraBars.Docking.DockPanel m_dockPanelLeft;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraBars.BarButtonItem m_rbtnImageProcessing;
        private System.Windows.Forms.StatusStrip m_statusBarFootage;
        private System.Windows.Forms.ToolStripStatusLabel m_toolStripStatusInformation;
        private System.ComponentModel.BackgroundWorker m_threadFootage;
        private System.Collections.Generic.List<Imaging.RawImageData> m_thumbnails;
        private Project.OverlayBase m_selected_overlay;
        unsafe private Imaging.Image* m_image;
        private System.Windows.Forms.Timer m_timerThumbnailsRefresh;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup m_ribbonGroupAnalysis;
        private DevExpress.XtraBars.BarButtonItem m_rbtnHistogram;
        private DevExpress.XtraBars.Docking.DockPanel m_dockPanelRight;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private System.Windows.Forms.ListBox m_lbSequences;
        private DevExpress.XtraBars.BarButtonItem m_rbtnExternalSSDSetIn;
        private DevExpress.XtraBars.BarButtonItem m_rbtnExternalSSDSetOut;
        private DevExpress.XtraBars.BarButtonItem m_rbtnExternalSSDSaveToProject;
        private DevExpress.XtraBars.BarButtonItem m_rbtnCorrectionFPNEnable;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup m_ribbonGroupCorrection;
        private DevExpress.XtraBars.BarButtonItem m_rbtnFootageZoomFit;
        private System.Windows.Forms.ToolStripStatusLabel m_toolStripStatusSpacer;
        private System.Windows.Forms.ToolStripStatusLabel m_toolStripStatusZoomLabel;
        private System.Windows.Forms.ToolStripStatusLabel m_toolStripStatusZoom;
        private System.Windows.Forms.ToolStripStatusLabel m_toolStripStatusRotationLabel;
        private System.Windows.Forms.ToolStripStatusLabel m_toolStripStatusRotation;
        private DevExpress.XtraBars.Ribbon.RadialMenu m_radialMenu;
        private System.Windows.Forms.ToolStrip m_tsSSDSequence;
        private System.Windows.Forms.ToolStripButton m_tsbtnSSDSequenceDelete;
        private ui_camera_ssd_sequences_details m_uiSequenceDetails;
        private DevExpress.XtraEditors.SplitContainerControl m_scSequences;
        private System.Windows.Forms.Panel m_panelSequenceDetails;
        private System.Windows.Forms.ToolStripButton m_tsbtnSSDSequenceEdit;
        private System.Windows.Forms.Panel m_panelSequenceList;
        private System.Windows.Forms.ContextMenuStrip m_cmenuSSDSequence;
        private System.Windows.Forms.ToolStripMenuItem m_cbtnSSDSequenceDelete;
        private System.Windows.Forms.ToolStripMenuItem m_cbtnSSDSequenceEdit;
        private System.Windows.Forms.ToolStripSeparator m_cbtnSSDSeparator1;
        private System.Windows.Forms.ToolStripSeparator m_cbtnSSDSeparator2;
        private System.Windows.Forms.ToolStripMenuItem m_cbtnSSDSaveSequences;
        private System.Windows.Forms.ToolStripButton m_tsbtnSSDSequencesSaveToProject;
        private System.Windows.Forms.ToolStripButton m_tsbtnSSDSequencesExportAVI;
        private System.Windows.Forms.ToolStripMenuItem m_cbtnSSDExportToAVI;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup m_ribbonGroupFootage;
    }
}
