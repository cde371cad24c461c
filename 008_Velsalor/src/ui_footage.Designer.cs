namespace Velsalor
{
    public partial class ui_footage
    {
        /// <summary>
        /// Initialisiert die Komponenten des Formulars.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ui_footage));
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
            this.m_rbtnOverlayShowList = new DevExpress.XtraBars.BarButtonItem();
            this.m_rlistOverlayAdd = new DevExpress.XtraBars.BarSubItem();
            this.m_rbtnOverlayAddText = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnOverlayAddLogo = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnOverlayAddInfo = new DevExpress.XtraBars.BarButtonItem();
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
            this.m_rbtnFootageExportVideo = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootageExportImage = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnHistogram = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootageZoomFit = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootageExportVideoSetIn = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnFootageExportVideoSetOut = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnMeasurementsShowList = new DevExpress.XtraBars.BarButtonItem();
            this.m_rlistMeasuementAdd = new DevExpress.XtraBars.BarSubItem();
            this.m_rbtnMeasurementAddReference = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnMeasurementAddDistance = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnMeasurementAddAngle = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnMeasurementAddVelocity = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnTrackingActivate = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnTrackingObjects = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnTrackingForward = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnTrackingStop = new DevExpress.XtraBars.BarButtonItem();
            this.m_rbtnTrackingBackward = new DevExpress.XtraBars.BarButtonItem();
            this.m_ribbonPageFootage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.m_ribbonFootagePlayBack = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonFootageImage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonFootageZoom = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonFootageOverlay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonGroupMeasurement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonGroupTracking = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonFootageExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonGroupAnalysis = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_ribbonGroupPlayback = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_dockManagerFootage = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.m_dockPanelTrackingData = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.m_dockPanelLeft = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.m_dockPanelOverlays = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_tsbtnAddOverlay = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_tsbtnOverlayAddText = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsbtnOverlayAddLogo = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsbtnOverlayAddInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsbtnDelOverlay = new System.Windows.Forms.ToolStripButton();
            this.m_tsbtnEditOverlay = new System.Windows.Forms.ToolStripButton();
            this.m_chklistOverlays = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.m_dockPanelMeasurements = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.m_listMeasurements = new DevExpress.XtraEditors.ListBoxControl();
            this.m_toolStripMeasurement = new System.Windows.Forms.ToolStrip();
            this.m_tsbtnAddMeasurement = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_tsbtnMeasurementAddReference = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsbtnMeasurementAddDistance = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsbtnMeasurementAddAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsbtnMeasurementAddVelocity = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsbtnDelMeasurement = new System.Windows.Forms.ToolStripButton();
            this.m_tsbtnEditMeasurement = new System.Windows.Forms.ToolStripButton();
            this.m_dockPanelTrackingObjects = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer4 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.m_listTrackingObjects = new DevExpress.XtraEditors.ListBoxControl();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.m_tsbtnAddTrackingObject = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_tsbtnTrackingObjectAddMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsbtnTrackingObjectAddAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsbtnTrackingObjectAddReference = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsbtnDelTrackingObject = new System.Windows.Forms.ToolStripButton();
            this.m_tsbtnEditTrackingObject = new System.Windows.Forms.ToolStripButton();
            this.m_dockPanelRight = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.m_cMenuTrackingObjects = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cmbtnTrackingObjectEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmbtnTrackingObjectDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cMenuOverlays = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cmbtnOverlaysEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmbtnOverlaysSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmbtnOverlaysDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ribbonGroupZoom = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.m_statusBarFootage = new System.Windows.Forms.StatusStrip();
            this.m_toolStripStatusInformation = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_toolStripStatusSpacer = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_toolStripStatusZoomLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_toolStripStatusZoom = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_toolStripStatusRotationLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_toolStripStatusRotation = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_timerThumbnailsRefresh = new System.Windows.Forms.Timer(this.components);
            this.m_radialMenu = new DevExpress.XtraBars.Ribbon.RadialMenu(this.components);
            this.m_threadReadImage = new System.ComponentModel.BackgroundWorker();
            this.m_threadPlayBack = new System.ComponentModel.BackgroundWorker();
            this.m_cMenuMeasurements = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cmbtnMeasurementsEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmbtnMeasurementsDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_threadTracking = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.m_ribbonFootage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dockManagerFootage)).BeginInit();
            this.m_dockPanelTrackingData.SuspendLayout();
            this.m_dockPanelLeft.SuspendLayout();
            this.m_dockPanelOverlays.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chklistOverlays)).BeginInit();
            this.m_dockPanelMeasurements.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listMeasurements)).BeginInit();
            this.m_toolStripMeasurement.SuspendLayout();
            this.m_dockPanelTrackingObjects.SuspendLayout();
            this.controlContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listTrackingObjects)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.m_dockPanelRight.SuspendLayout();
            this.m_cMenuTrackingObjects.SuspendLayout();
            this.m_cMenuOverlays.SuspendLayout();
            this.m_statusBarFootage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_radialMenu)).BeginInit();
            this.m_cMenuMeasurements.SuspendLayout();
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
            this.m_rbtnOverlayShowList,
            this.m_rlistOverlayAdd,
            this.m_rbtnOverlayAddText,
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
            this.m_rbtnOverlayAddLogo,
            this.m_rbtnOverlayAddInfo,
            this.m_rbtnImageRotateRight_180,
            this.m_rbtnImageRotateRight_270,
            this.m_rmenuImageRotateLeft,
            this.m_rbtnImageRotateLeft_0,
            this.m_rbtnImageRotateLeft_90,
            this.m_rbtnImageRotateLeft_180,
            this.m_rbtnImageRotateLeft_270,
            this.m_rbtnImageProcessing,
            this.m_rbtnFootageExportVideo,
            this.m_rbtnFootageExportImage,
            this.m_rbtnHistogram,
            this.m_rbtnFootageZoomFit,
            this.m_rbtnFootageExportVideoSetIn,
            this.m_rbtnFootageExportVideoSetOut,
            this.m_rbtnMeasurementsShowList,
            this.m_rlistMeasuementAdd,
            this.m_rbtnMeasurementAddReference,
            this.m_rbtnMeasurementAddDistance,
            this.m_rbtnMeasurementAddAngle,
            this.m_rbtnMeasurementAddVelocity,
            this.m_rbtnTrackingActivate,
            this.m_rbtnTrackingObjects,
            this.m_rbtnTrackingForward,
            this.m_rbtnTrackingStop,
            this.m_rbtnTrackingBackward});
            this.m_ribbonFootage.Location = new System.Drawing.Point(0, 0);
            this.m_ribbonFootage.MaxItemId = 122;
            this.m_ribbonFootage.Name = "m_ribbonFootage";
            this.m_ribbonFootage.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.m_ribbonPageFootage});
            this.m_ribbonFootage.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.m_ribbonFootage.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            this.m_ribbonFootage.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.m_ribbonFootage.ShowToolbarCustomizeItem = false;
            this.m_ribbonFootage.Size = new System.Drawing.Size(1434, 117);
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
            // m_rbtnOverlayShowList
            // 
            this.m_rbtnOverlayShowList.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnOverlayShowList.Caption = "%OVERLAYS%";
            this.m_rbtnOverlayShowList.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnOverlayShowList.Glyph")));
            this.m_rbtnOverlayShowList.Id = 12;
            this.m_rbtnOverlayShowList.Name = "m_rbtnOverlayShowList";
            this.m_rbtnOverlayShowList.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnOverlayShowList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // m_rlistOverlayAdd
            // 
            this.m_rlistOverlayAdd.Caption = "%ADD%";
            this.m_rlistOverlayAdd.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rlistOverlayAdd.Glyph")));
            this.m_rlistOverlayAdd.Id = 13;
            this.m_rlistOverlayAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_rbtnOverlayAddText, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnOverlayAddLogo),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnOverlayAddInfo)});
            this.m_rlistOverlayAdd.Name = "m_rlistOverlayAdd";
            this.m_rlistOverlayAdd.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // m_rbtnOverlayAddText
            // 
            this.m_rbtnOverlayAddText.Caption = "%TEXT%";
            this.m_rbtnOverlayAddText.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnOverlayAddText.Glyph")));
            this.m_rbtnOverlayAddText.Id = 14;
            this.m_rbtnOverlayAddText.Name = "m_rbtnOverlayAddText";
            this.m_rbtnOverlayAddText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnOverlayAddText_ItemClick);
            // 
            // m_rbtnOverlayAddLogo
            // 
            this.m_rbtnOverlayAddLogo.Caption = "%LOGO%";
            this.m_rbtnOverlayAddLogo.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnOverlayAddLogo.Glyph")));
            this.m_rbtnOverlayAddLogo.Id = 34;
            this.m_rbtnOverlayAddLogo.Name = "m_rbtnOverlayAddLogo";
            this.m_rbtnOverlayAddLogo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnOverlayAddLogo_ItemClick);
            // 
            // m_rbtnOverlayAddInfo
            // 
            this.m_rbtnOverlayAddInfo.Caption = "%INFO%";
            this.m_rbtnOverlayAddInfo.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnOverlayAddInfo.Glyph")));
            this.m_rbtnOverlayAddInfo.Id = 35;
            this.m_rbtnOverlayAddInfo.Name = "m_rbtnOverlayAddInfo";
            this.m_rbtnOverlayAddInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnOverlayAddInfo_ItemClick);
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
            // m_rbtnFootageExportVideo
            // 
            this.m_rbtnFootageExportVideo.Caption = "%VIDEO%";
            this.m_rbtnFootageExportVideo.Id = 51;
            this.m_rbtnFootageExportVideo.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageExportVideo.LargeGlyph")));
            this.m_rbtnFootageExportVideo.Name = "m_rbtnFootageExportVideo";
            this.m_rbtnFootageExportVideo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootageExportVideo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageExportVideo_ItemClick);
            // 
            // m_rbtnFootageExportImage
            // 
            this.m_rbtnFootageExportImage.Caption = "%IMAGE%";
            this.m_rbtnFootageExportImage.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageExportImage.Glyph")));
            this.m_rbtnFootageExportImage.Id = 52;
            this.m_rbtnFootageExportImage.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageExportImage.LargeGlyph")));
            this.m_rbtnFootageExportImage.Name = "m_rbtnFootageExportImage";
            this.m_rbtnFootageExportImage.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootageExportImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageExportImage_ItemClick);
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
            // m_rbtnFootageZoomFit
            // 
            this.m_rbtnFootageZoomFit.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnFootageZoomFit.Caption = "%FIT%";
            this.m_rbtnFootageZoomFit.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageZoomFit.Glyph")));
            this.m_rbtnFootageZoomFit.Id = 62;
            this.m_rbtnFootageZoomFit.Name = "m_rbtnFootageZoomFit";
            this.m_rbtnFootageZoomFit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnFootageZoomFit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageZoomFit_ItemClick);
            // 
            // m_rbtnFootageExportVideoSetIn
            // 
            this.m_rbtnFootageExportVideoSetIn.Caption = "%SETIN%";
            this.m_rbtnFootageExportVideoSetIn.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageExportVideoSetIn.Glyph")));
            this.m_rbtnFootageExportVideoSetIn.Id = 69;
            this.m_rbtnFootageExportVideoSetIn.Name = "m_rbtnFootageExportVideoSetIn";
            this.m_rbtnFootageExportVideoSetIn.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.m_rbtnFootageExportVideoSetIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageExportVideoSetIn_ItemClick);
            // 
            // m_rbtnFootageExportVideoSetOut
            // 
            this.m_rbtnFootageExportVideoSetOut.Caption = "%SETOUT%";
            this.m_rbtnFootageExportVideoSetOut.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageExportVideoSetOut.Glyph")));
            this.m_rbtnFootageExportVideoSetOut.Id = 70;
            this.m_rbtnFootageExportVideoSetOut.Name = "m_rbtnFootageExportVideoSetOut";
            this.m_rbtnFootageExportVideoSetOut.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.m_rbtnFootageExportVideoSetOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageExportVideoSetOut_ItemClick);
            // 
            // m_rbtnMeasurementsShowList
            // 
            this.m_rbtnMeasurementsShowList.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnMeasurementsShowList.Caption = "%MEASUREMENTS%";
            this.m_rbtnMeasurementsShowList.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnMeasurementsShowList.Glyph")));
            this.m_rbtnMeasurementsShowList.Id = 73;
            this.m_rbtnMeasurementsShowList.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnMeasurementsShowList.LargeGlyph")));
            this.m_rbtnMeasurementsShowList.Name = "m_rbtnMeasurementsShowList";
            this.m_rbtnMeasurementsShowList.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnMeasurementsShowList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnMeasurementsShowList_ItemClick);
            // 
            // m_rlistMeasuementAdd
            // 
            this.m_rlistMeasuementAdd.Caption = "%ADD%";
            this.m_rlistMeasuementAdd.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rlistMeasuementAdd.Glyph")));
            this.m_rlistMeasuementAdd.Id = 74;
            this.m_rlistMeasuementAdd.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rlistMeasuementAdd.LargeGlyph")));
            this.m_rlistMeasuementAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnMeasurementAddReference),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnMeasurementAddDistance),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnMeasurementAddAngle),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnMeasurementAddVelocity)});
            this.m_rlistMeasuementAdd.Name = "m_rlistMeasuementAdd";
            this.m_rlistMeasuementAdd.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // m_rbtnMeasurementAddReference
            // 
            this.m_rbtnMeasurementAddReference.Caption = "%REFERENCE%";
            this.m_rbtnMeasurementAddReference.Id = 78;
            this.m_rbtnMeasurementAddReference.Name = "m_rbtnMeasurementAddReference";
            this.m_rbtnMeasurementAddReference.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnMeasurementAddReference_ItemClick);
            // 
            // m_rbtnMeasurementAddDistance
            // 
            this.m_rbtnMeasurementAddDistance.Caption = "%DISTANCE%";
            this.m_rbtnMeasurementAddDistance.Id = 80;
            this.m_rbtnMeasurementAddDistance.Name = "m_rbtnMeasurementAddDistance";
            this.m_rbtnMeasurementAddDistance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnMeasurementAddDistance_ItemClick);
            // 
            // m_rbtnMeasurementAddAngle
            // 
            this.m_rbtnMeasurementAddAngle.Caption = "%ANGLE%";
            this.m_rbtnMeasurementAddAngle.Id = 81;
            this.m_rbtnMeasurementAddAngle.Name = "m_rbtnMeasurementAddAngle";
            this.m_rbtnMeasurementAddAngle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnMeasurementAddAngle_ItemClick);
            // 
            // m_rbtnMeasurementAddVelocity
            // 
            this.m_rbtnMeasurementAddVelocity.Caption = "%VELOCITY%";
            this.m_rbtnMeasurementAddVelocity.Id = 82;
            this.m_rbtnMeasurementAddVelocity.Name = "m_rbtnMeasurementAddVelocity";
            this.m_rbtnMeasurementAddVelocity.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnMeasurementAddVelocity_ItemClick);
            // 
            // m_rbtnTrackingActivate
            // 
            this.m_rbtnTrackingActivate.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnTrackingActivate.Caption = "%TRACKING%";
            this.m_rbtnTrackingActivate.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnTrackingActivate.Glyph")));
            this.m_rbtnTrackingActivate.Id = 90;
            this.m_rbtnTrackingActivate.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnTrackingActivate.LargeGlyph")));
            this.m_rbtnTrackingActivate.Name = "m_rbtnTrackingActivate";
            this.m_rbtnTrackingActivate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnTrackingActivate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnTrackingActivate_ItemClick);
            // 
            // m_rbtnTrackingObjects
            // 
            this.m_rbtnTrackingObjects.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_rbtnTrackingObjects.Caption = "%OBJECTS%";
            this.m_rbtnTrackingObjects.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnTrackingObjects.Glyph")));
            this.m_rbtnTrackingObjects.Id = 98;
            this.m_rbtnTrackingObjects.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnTrackingObjects.LargeGlyph")));
            this.m_rbtnTrackingObjects.Name = "m_rbtnTrackingObjects";
            this.m_rbtnTrackingObjects.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.m_rbtnTrackingObjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnTrackingObjects_ItemClick);
            // 
            // m_rbtnTrackingForward
            // 
            this.m_rbtnTrackingForward.Caption = "%FORWARD%";
            this.m_rbtnTrackingForward.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnTrackingForward.Glyph")));
            this.m_rbtnTrackingForward.Id = 109;
            this.m_rbtnTrackingForward.Name = "m_rbtnTrackingForward";
            this.m_rbtnTrackingForward.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.m_rbtnTrackingForward.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnTrackingForward_ItemClick);
            // 
            // m_rbtnTrackingStop
            // 
            this.m_rbtnTrackingStop.Caption = "%STOP%";
            this.m_rbtnTrackingStop.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnTrackingStop.Glyph")));
            this.m_rbtnTrackingStop.Id = 110;
            this.m_rbtnTrackingStop.Name = "m_rbtnTrackingStop";
            this.m_rbtnTrackingStop.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.m_rbtnTrackingStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnTrackingStop_ItemClick);
            // 
            // m_rbtnTrackingBackward
            // 
            this.m_rbtnTrackingBackward.Caption = "%BACKWARD%";
            this.m_rbtnTrackingBackward.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnTrackingBackward.Glyph")));
            this.m_rbtnTrackingBackward.Id = 111;
            this.m_rbtnTrackingBackward.Name = "m_rbtnTrackingBackward";
            this.m_rbtnTrackingBackward.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.m_rbtnTrackingBackward.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.m_rbtnTrackingBackward.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnTrackingBackward_ItemClick);
            // 
            // m_ribbonPageFootage
            // 
            this.m_ribbonPageFootage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.m_ribbonFootagePlayBack,
            this.m_ribbonFootageImage,
            this.m_ribbonFootageZoom,
            this.m_ribbonFootageOverlay,
            this.m_ribbonGroupMeasurement,
            this.m_ribbonGroupTracking,
            this.m_ribbonFootageExport,
            this.m_ribbonGroupAnalysis});
            this.m_ribbonPageFootage.Name = "m_ribbonPageFootage";
            this.m_ribbonPageFootage.Text = "Footage";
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
            // m_ribbonFootageImage
            // 
            this.m_ribbonFootageImage.AllowMinimize = false;
            this.m_ribbonFootageImage.ItemLinks.Add(this.m_rbtnImageProcessing);
            this.m_ribbonFootageImage.ItemLinks.Add(this.m_rmenuImageRotateLeft);
            this.m_ribbonFootageImage.ItemLinks.Add(this.m_rmenuImageRotateRight);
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
            // m_ribbonFootageOverlay
            // 
            this.m_ribbonFootageOverlay.AllowMinimize = false;
            this.m_ribbonFootageOverlay.ItemLinks.Add(this.m_rbtnOverlayShowList);
            this.m_ribbonFootageOverlay.ItemLinks.Add(this.m_rlistOverlayAdd);
            this.m_ribbonFootageOverlay.Name = "m_ribbonFootageOverlay";
            this.m_ribbonFootageOverlay.ShowCaptionButton = false;
            this.m_ribbonFootageOverlay.Text = "%OVERLAY%";
            // 
            // m_ribbonGroupMeasurement
            // 
            this.m_ribbonGroupMeasurement.AllowMinimize = false;
            this.m_ribbonGroupMeasurement.ItemLinks.Add(this.m_rbtnMeasurementsShowList);
            this.m_ribbonGroupMeasurement.ItemLinks.Add(this.m_rlistMeasuementAdd);
            this.m_ribbonGroupMeasurement.Name = "m_ribbonGroupMeasurement";
            this.m_ribbonGroupMeasurement.Text = "%MEASUREMENTS%";
            // 
            // m_ribbonGroupTracking
            // 
            this.m_ribbonGroupTracking.AllowMinimize = false;
            this.m_ribbonGroupTracking.AllowTextClipping = false;
            this.m_ribbonGroupTracking.ItemLinks.Add(this.m_rbtnTrackingObjects);
            this.m_ribbonGroupTracking.ItemLinks.Add(this.m_rbtnTrackingActivate);
            this.m_ribbonGroupTracking.ItemLinks.Add(this.m_rbtnTrackingForward);
            this.m_ribbonGroupTracking.ItemLinks.Add(this.m_rbtnTrackingStop);
            this.m_ribbonGroupTracking.ItemLinks.Add(this.m_rbtnTrackingBackward);
            this.m_ribbonGroupTracking.Name = "m_ribbonGroupTracking";
            this.m_ribbonGroupTracking.Text = "%TRACKING%";
            // 
            // m_ribbonFootageExport
            // 
            this.m_ribbonFootageExport.AllowMinimize = false;
            this.m_ribbonFootageExport.ItemLinks.Add(this.m_rbtnFootageExportVideoSetIn);
            this.m_ribbonFootageExport.ItemLinks.Add(this.m_rbtnFootageExportVideoSetOut);
            this.m_ribbonFootageExport.ItemLinks.Add(this.m_rbtnFootageExportVideo);
            this.m_ribbonFootageExport.ItemLinks.Add(this.m_rbtnFootageExportImage);
            this.m_ribbonFootageExport.Name = "m_ribbonFootageExport";
            this.m_ribbonFootageExport.ShowCaptionButton = false;
            this.m_ribbonFootageExport.Text = "%EXPORT%";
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
            this.m_dockPanelTrackingData,
            this.m_dockPanelLeft,
            this.m_dockPanelOverlays,
            this.m_dockPanelMeasurements,
            this.m_dockPanelTrackingObjects,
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
            // m_dockPanelTrackingData
            // 
            this.m_dockPanelTrackingData.Controls.Add(this.controlContainer3);
            this.m_dockPanelTrackingData.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.m_dockPanelTrackingData.FloatVertical = true;
            this.m_dockPanelTrackingData.ID = new System.Guid("970026c4-ed49-45e1-a67d-66174f4a6d66");
            this.m_dockPanelTrackingData.Location = new System.Drawing.Point(0, 325);
            this.m_dockPanelTrackingData.Name = "m_dockPanelTrackingData";
            this.m_dockPanelTrackingData.Options.AllowDockAsTabbedDocument = false;
            this.m_dockPanelTrackingData.Options.AllowDockFill = false;
            this.m_dockPanelTrackingData.Options.AllowDockLeft = false;
            this.m_dockPanelTrackingData.Options.AllowDockRight = false;
            this.m_dockPanelTrackingData.Options.AllowDockTop = false;
            this.m_dockPanelTrackingData.Options.AllowFloating = false;
            this.m_dockPanelTrackingData.Options.FloatOnDblClick = false;
            this.m_dockPanelTrackingData.Options.ShowCloseButton = false;
            this.m_dockPanelTrackingData.Options.ShowMaximizeButton = false;
            this.m_dockPanelTrackingData.OriginalSize = new System.Drawing.Size(200, 152);
            this.m_dockPanelTrackingData.Size = new System.Drawing.Size(1434, 152);
            this.m_dockPanelTrackingData.Text = "%TRACKING_DATA%";
            // 
            // controlContainer3
            // 
            this.controlContainer3.Location = new System.Drawing.Point(4, 23);
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(1426, 125);
            this.controlContainer3.TabIndex = 0;
            // 
            // m_dockPanelLeft
            // 
            this.m_dockPanelLeft.Controls.Add(this.controlContainer1);
            this.m_dockPanelLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.m_dockPanelLeft.ID = new System.Guid("eee40889-7ba2-4a45-8728-96a0c8ee02a4");
            this.m_dockPanelLeft.Location = new System.Drawing.Point(0, 117);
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
            this.m_dockPanelLeft.OriginalSize = new System.Drawing.Size(208, 200);
            this.m_dockPanelLeft.Size = new System.Drawing.Size(208, 208);
            this.m_dockPanelLeft.Text = "%IMAGE_PROCESSING%";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(4, 23);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(200, 181);
            this.controlContainer1.TabIndex = 0;
            // 
            // m_dockPanelOverlays
            // 
            this.m_dockPanelOverlays.Controls.Add(this.dockPanel1_Container);
            this.m_dockPanelOverlays.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.m_dockPanelOverlays.ID = new System.Guid("632d06a4-f4d9-42ed-8392-b2d5fb49aa69");
            this.m_dockPanelOverlays.Location = new System.Drawing.Point(208, 117);
            this.m_dockPanelOverlays.Name = "m_dockPanelOverlays";
            this.m_dockPanelOverlays.Options.AllowDockAsTabbedDocument = false;
            this.m_dockPanelOverlays.Options.AllowDockBottom = false;
            this.m_dockPanelOverlays.Options.AllowDockFill = false;
            this.m_dockPanelOverlays.Options.AllowDockRight = false;
            this.m_dockPanelOverlays.Options.AllowDockTop = false;
            this.m_dockPanelOverlays.Options.AllowFloating = false;
            this.m_dockPanelOverlays.Options.FloatOnDblClick = false;
            this.m_dockPanelOverlays.Options.ShowAutoHideButton = false;
            this.m_dockPanelOverlays.Options.ShowCloseButton = false;
            this.m_dockPanelOverlays.Options.ShowMaximizeButton = false;
            this.m_dockPanelOverlays.OriginalSize = new System.Drawing.Size(200, 200);
            this.m_dockPanelOverlays.Size = new System.Drawing.Size(200, 208);
            this.m_dockPanelOverlays.Text = "%OVERLAYS%";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.toolStrip1);
            this.dockPanel1_Container.Controls.Add(this.m_chklistOverlays);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(192, 181);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsbtnAddOverlay,
            this.m_tsbtnDelOverlay,
            this.m_tsbtnEditOverlay});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(192, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_tsbtnAddOverlay
            // 
            this.m_tsbtnAddOverlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsbtnAddOverlay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsbtnOverlayAddText,
            this.m_tsbtnOverlayAddLogo,
            this.m_tsbtnOverlayAddInfo});
            this.m_tsbtnAddOverlay.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnAddOverlay.Image")));
            this.m_tsbtnAddOverlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbtnAddOverlay.Name = "m_tsbtnAddOverlay";
            this.m_tsbtnAddOverlay.Size = new System.Drawing.Size(29, 22);
            this.m_tsbtnAddOverlay.ToolTipText = "%TOOLTIP%";
            // 
            // m_tsbtnOverlayAddText
            // 
            this.m_tsbtnOverlayAddText.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnOverlayAddText.Image")));
            this.m_tsbtnOverlayAddText.Name = "m_tsbtnOverlayAddText";
            this.m_tsbtnOverlayAddText.Size = new System.Drawing.Size(126, 22);
            this.m_tsbtnOverlayAddText.Text = "%TEXT%";
            this.m_tsbtnOverlayAddText.Click += new System.EventHandler(this.m_tsbtnOverlayAddText_Click);
            // 
            // m_tsbtnOverlayAddLogo
            // 
            this.m_tsbtnOverlayAddLogo.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnOverlayAddLogo.Image")));
            this.m_tsbtnOverlayAddLogo.Name = "m_tsbtnOverlayAddLogo";
            this.m_tsbtnOverlayAddLogo.Size = new System.Drawing.Size(126, 22);
            this.m_tsbtnOverlayAddLogo.Text = "%LOGO%";
            this.m_tsbtnOverlayAddLogo.Click += new System.EventHandler(this.m_tsbtnOverlayAddLogo_Click);
            // 
            // m_tsbtnOverlayAddInfo
            // 
            this.m_tsbtnOverlayAddInfo.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnOverlayAddInfo.Image")));
            this.m_tsbtnOverlayAddInfo.Name = "m_tsbtnOverlayAddInfo";
            this.m_tsbtnOverlayAddInfo.Size = new System.Drawing.Size(126, 22);
            this.m_tsbtnOverlayAddInfo.Text = "%INFO%";
            this.m_tsbtnOverlayAddInfo.Click += new System.EventHandler(this.m_tsbtnOverlayAddInfo_Click);
            // 
            // m_tsbtnDelOverlay
            // 
            this.m_tsbtnDelOverlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsbtnDelOverlay.Enabled = false;
            this.m_tsbtnDelOverlay.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnDelOverlay.Image")));
            this.m_tsbtnDelOverlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbtnDelOverlay.Name = "m_tsbtnDelOverlay";
            this.m_tsbtnDelOverlay.Size = new System.Drawing.Size(23, 22);
            this.m_tsbtnDelOverlay.ToolTipText = "%TOOLTIP%";
            this.m_tsbtnDelOverlay.Click += new System.EventHandler(this.m_tsbtnDelOverlay_Click);
            // 
            // m_tsbtnEditOverlay
            // 
            this.m_tsbtnEditOverlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsbtnEditOverlay.Enabled = false;
            this.m_tsbtnEditOverlay.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnEditOverlay.Image")));
            this.m_tsbtnEditOverlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbtnEditOverlay.Name = "m_tsbtnEditOverlay";
            this.m_tsbtnEditOverlay.Size = new System.Drawing.Size(23, 22);
            this.m_tsbtnEditOverlay.ToolTipText = "%TOOLTIP%";
            this.m_tsbtnEditOverlay.Click += new System.EventHandler(this.m_tsbtnEditOverlay_Click);
            // 
            // m_chklistOverlays
            // 
            this.m_chklistOverlays.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_chklistOverlays.HotTrackItems = true;
            this.m_chklistOverlays.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.m_chklistOverlays.Location = new System.Drawing.Point(0, 28);
            this.m_chklistOverlays.Name = "m_chklistOverlays";
            this.m_chklistOverlays.Size = new System.Drawing.Size(192, 153);
            this.m_chklistOverlays.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.m_chklistOverlays.TabIndex = 0;
            this.m_chklistOverlays.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.m_chklistOverlays_ItemCheck);
            this.m_chklistOverlays.SelectedValueChanged += new System.EventHandler(this.m_chklistOverlays_SelectedValueChanged);
            this.m_chklistOverlays.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_chklistOverlays_MouseClick);
            // 
            // m_dockPanelMeasurements
            // 
            this.m_dockPanelMeasurements.Controls.Add(this.controlContainer2);
            this.m_dockPanelMeasurements.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.m_dockPanelMeasurements.ID = new System.Guid("06e8944e-c41e-4319-bf73-ad30f165ddf1");
            this.m_dockPanelMeasurements.Location = new System.Drawing.Point(408, 117);
            this.m_dockPanelMeasurements.Name = "m_dockPanelMeasurements";
            this.m_dockPanelMeasurements.Options.AllowDockBottom = false;
            this.m_dockPanelMeasurements.Options.AllowDockFill = false;
            this.m_dockPanelMeasurements.Options.AllowDockRight = false;
            this.m_dockPanelMeasurements.Options.AllowDockTop = false;
            this.m_dockPanelMeasurements.Options.AllowFloating = false;
            this.m_dockPanelMeasurements.Options.FloatOnDblClick = false;
            this.m_dockPanelMeasurements.Options.ShowAutoHideButton = false;
            this.m_dockPanelMeasurements.Options.ShowCloseButton = false;
            this.m_dockPanelMeasurements.Options.ShowMaximizeButton = false;
            this.m_dockPanelMeasurements.OriginalSize = new System.Drawing.Size(200, 200);
            this.m_dockPanelMeasurements.Size = new System.Drawing.Size(200, 208);
            this.m_dockPanelMeasurements.Text = "%MEASUREMENTS%";
            // 
            // controlContainer2
            // 
            this.controlContainer2.Controls.Add(this.m_listMeasurements);
            this.controlContainer2.Controls.Add(this.m_toolStripMeasurement);
            this.controlContainer2.Location = new System.Drawing.Point(4, 23);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(192, 181);
            this.controlContainer2.TabIndex = 0;
            // 
            // m_listMeasurements
            // 
            this.m_listMeasurements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listMeasurements.Location = new System.Drawing.Point(0, 25);
            this.m_listMeasurements.Name = "m_listMeasurements";
            this.m_listMeasurements.Size = new System.Drawing.Size(192, 156);
            this.m_listMeasurements.TabIndex = 1;
            this.m_listMeasurements.SelectedValueChanged += new System.EventHandler(this.m_listMeasurements_SelectedValueChanged);
            // 
            // m_toolStripMeasurement
            // 
            this.m_toolStripMeasurement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsbtnAddMeasurement,
            this.m_tsbtnDelMeasurement,
            this.m_tsbtnEditMeasurement});
            this.m_toolStripMeasurement.Location = new System.Drawing.Point(0, 0);
            this.m_toolStripMeasurement.Name = "m_toolStripMeasurement";
            this.m_toolStripMeasurement.Size = new System.Drawing.Size(192, 25);
            this.m_toolStripMeasurement.TabIndex = 0;
            this.m_toolStripMeasurement.Text = "toolStrip2";
            // 
            // m_tsbtnAddMeasurement
            // 
            this.m_tsbtnAddMeasurement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsbtnAddMeasurement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsbtnMeasurementAddReference,
            this.m_tsbtnMeasurementAddDistance,
            this.m_tsbtnMeasurementAddAngle,
            this.m_tsbtnMeasurementAddVelocity});
            this.m_tsbtnAddMeasurement.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnAddMeasurement.Image")));
            this.m_tsbtnAddMeasurement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbtnAddMeasurement.Name = "m_tsbtnAddMeasurement";
            this.m_tsbtnAddMeasurement.Size = new System.Drawing.Size(29, 22);
            // 
            // m_tsbtnMeasurementAddReference
            // 
            this.m_tsbtnMeasurementAddReference.Name = "m_tsbtnMeasurementAddReference";
            this.m_tsbtnMeasurementAddReference.Size = new System.Drawing.Size(155, 22);
            this.m_tsbtnMeasurementAddReference.Text = "%REFERENCE%";
            this.m_tsbtnMeasurementAddReference.Click += new System.EventHandler(this.m_tsbtnMeasurementAddReference_Click);
            // 
            // m_tsbtnMeasurementAddDistance
            // 
            this.m_tsbtnMeasurementAddDistance.Name = "m_tsbtnMeasurementAddDistance";
            this.m_tsbtnMeasurementAddDistance.Size = new System.Drawing.Size(155, 22);
            this.m_tsbtnMeasurementAddDistance.Text = "%DISTANCE%";
            this.m_tsbtnMeasurementAddDistance.Click += new System.EventHandler(this.m_tsbtnMeasurementAddDistance_Click);
            // 
            // m_tsbtnMeasurementAddAngle
            // 
            this.m_tsbtnMeasurementAddAngle.Name = "m_tsbtnMeasurementAddAngle";
            this.m_tsbtnMeasurementAddAngle.Size = new System.Drawing.Size(155, 22);
            this.m_tsbtnMeasurementAddAngle.Text = "%ANGLE%";
            this.m_tsbtnMeasurementAddAngle.Click += new System.EventHandler(this.m_tsbtnMeasurementAddAngle_Click);
            // 
            // m_tsbtnMeasurementAddVelocity
            // 
            this.m_tsbtnMeasurementAddVelocity.Name = "m_tsbtnMeasurementAddVelocity";
            this.m_tsbtnMeasurementAddVelocity.Size = new System.Drawing.Size(155, 22);
            this.m_tsbtnMeasurementAddVelocity.Text = "%VELOCITY%";
            this.m_tsbtnMeasurementAddVelocity.Click += new System.EventHandler(this.m_tsbtnMeasurementAddVelocity_Click);
            // 
            // m_tsbtnDelMeasurement
            // 
            this.m_tsbtnDelMeasurement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsbtnDelMeasurement.Enabled = false;
            this.m_tsbtnDelMeasurement.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnDelMeasurement.Image")));
            this.m_tsbtnDelMeasurement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbtnDelMeasurement.Name = "m_tsbtnDelMeasurement";
            this.m_tsbtnDelMeasurement.Size = new System.Drawing.Size(23, 22);
            this.m_tsbtnDelMeasurement.Click += new System.EventHandler(this.m_tsbtnDelMeasurement_Click);
            // 
            // m_tsbtnEditMeasurement
            // 
            this.m_tsbtnEditMeasurement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsbtnEditMeasurement.Enabled = false;
            this.m_tsbtnEditMeasurement.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnEditMeasurement.Image")));
            this.m_tsbtnEditMeasurement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbtnEditMeasurement.Name = "m_tsbtnEditMeasurement";
            this.m_tsbtnEditMeasurement.Size = new System.Drawing.Size(23, 22);
            this.m_tsbtnEditMeasurement.Click += new System.EventHandler(this.m_tsbtnEditMeasurement_Click);
            // 
            // m_dockPanelTrackingObjects
            // 
            this.m_dockPanelTrackingObjects.Controls.Add(this.controlContainer4);
            this.m_dockPanelTrackingObjects.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.m_dockPanelTrackingObjects.ID = new System.Guid("02adaa9f-fee3-426f-870a-86640bc6b490");
            this.m_dockPanelTrackingObjects.Location = new System.Drawing.Point(608, 117);
            this.m_dockPanelTrackingObjects.Name = "m_dockPanelTrackingObjects";
            this.m_dockPanelTrackingObjects.Options.AllowDockAsTabbedDocument = false;
            this.m_dockPanelTrackingObjects.Options.AllowDockBottom = false;
            this.m_dockPanelTrackingObjects.Options.AllowDockFill = false;
            this.m_dockPanelTrackingObjects.Options.AllowDockRight = false;
            this.m_dockPanelTrackingObjects.Options.AllowDockTop = false;
            this.m_dockPanelTrackingObjects.Options.AllowFloating = false;
            this.m_dockPanelTrackingObjects.Options.FloatOnDblClick = false;
            this.m_dockPanelTrackingObjects.Options.ShowAutoHideButton = false;
            this.m_dockPanelTrackingObjects.Options.ShowCloseButton = false;
            this.m_dockPanelTrackingObjects.Options.ShowMaximizeButton = false;
            this.m_dockPanelTrackingObjects.OriginalSize = new System.Drawing.Size(200, 200);
            this.m_dockPanelTrackingObjects.Size = new System.Drawing.Size(200, 208);
            this.m_dockPanelTrackingObjects.Text = "%TRACKING_OBJECTS%";
            // 
            // controlContainer4
            // 
            this.controlContainer4.Controls.Add(this.m_listTrackingObjects);
            this.controlContainer4.Controls.Add(this.toolStrip2);
            this.controlContainer4.Location = new System.Drawing.Point(4, 23);
            this.controlContainer4.Name = "controlContainer4";
            this.controlContainer4.Size = new System.Drawing.Size(192, 181);
            this.controlContainer4.TabIndex = 0;
            // 
            // m_listTrackingObjects
            // 
            this.m_listTrackingObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listTrackingObjects.Location = new System.Drawing.Point(0, 25);
            this.m_listTrackingObjects.Name = "m_listTrackingObjects";
            this.m_listTrackingObjects.Size = new System.Drawing.Size(192, 156);
            this.m_listTrackingObjects.TabIndex = 2;
            this.m_listTrackingObjects.SelectedValueChanged += new System.EventHandler(this.m_listTrackingObjects_SelectedValueChanged);
            this.m_listTrackingObjects.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_listTrackingObjects_MouseClick);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsbtnAddTrackingObject,
            this.m_tsbtnDelTrackingObject,
            this.m_tsbtnEditTrackingObject});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(192, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // m_tsbtnAddTrackingObject
            // 
            this.m_tsbtnAddTrackingObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsbtnAddTrackingObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsbtnTrackingObjectAddMarker,
            this.m_tsbtnTrackingObjectAddAngle,
            this.m_tsbtnTrackingObjectAddReference});
            this.m_tsbtnAddTrackingObject.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnAddTrackingObject.Image")));
            this.m_tsbtnAddTrackingObject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbtnAddTrackingObject.Name = "m_tsbtnAddTrackingObject";
            this.m_tsbtnAddTrackingObject.Size = new System.Drawing.Size(29, 22);
            // 
            // m_tsbtnTrackingObjectAddMarker
            // 
            this.m_tsbtnTrackingObjectAddMarker.Name = "m_tsbtnTrackingObjectAddMarker";
            this.m_tsbtnTrackingObjectAddMarker.Size = new System.Drawing.Size(155, 22);
            this.m_tsbtnTrackingObjectAddMarker.Text = "%MARKER%";
            this.m_tsbtnTrackingObjectAddMarker.Click += new System.EventHandler(this.m_tsbtnTrackingObjectAddMarker_Click);
            // 
            // m_tsbtnTrackingObjectAddAngle
            // 
            this.m_tsbtnTrackingObjectAddAngle.Name = "m_tsbtnTrackingObjectAddAngle";
            this.m_tsbtnTrackingObjectAddAngle.Size = new System.Drawing.Size(155, 22);
            this.m_tsbtnTrackingObjectAddAngle.Text = "%ANGLE%";
            this.m_tsbtnTrackingObjectAddAngle.Click += new System.EventHandler(this.m_tsbtnTrackingObjectAddAngle_Click);
            // 
            // m_tsbtnTrackingObjectAddReference
            // 
            this.m_tsbtnTrackingObjectAddReference.Name = "m_tsbtnTrackingObjectAddReference";
            this.m_tsbtnTrackingObjectAddReference.Size = new System.Drawing.Size(155, 22);
            this.m_tsbtnTrackingObjectAddReference.Text = "%REFERENCE%";
            this.m_tsbtnTrackingObjectAddReference.Click += new System.EventHandler(this.m_tsbtnTrackingObjectAddReference_Click);
            // 
            // m_tsbtnDelTrackingObject
            // 
            this.m_tsbtnDelTrackingObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsbtnDelTrackingObject.Enabled = false;
            this.m_tsbtnDelTrackingObject.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnDelTrackingObject.Image")));
            this.m_tsbtnDelTrackingObject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbtnDelTrackingObject.Name = "m_tsbtnDelTrackingObject";
            this.m_tsbtnDelTrackingObject.Size = new System.Drawing.Size(23, 22);
            this.m_tsbtnDelTrackingObject.Click += new System.EventHandler(this.m_tsbtnDelTrackingObject_Click);
            // 
            // m_tsbtnEditTrackingObject
            // 
            this.m_tsbtnEditTrackingObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsbtnEditTrackingObject.Enabled = false;
            this.m_tsbtnEditTrackingObject.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnEditTrackingObject.Image")));
            this.m_tsbtnEditTrackingObject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbtnEditTrackingObject.Name = "m_tsbtnEditTrackingObject";
            this.m_tsbtnEditTrackingObject.Size = new System.Drawing.Size(23, 22);
            this.m_tsbtnEditTrackingObject.Click += new System.EventHandler(this.m_tsbtnEditTrackingObject_Click);
            // 
            // m_dockPanelRight
            // 
            this.m_dockPanelRight.Controls.Add(this.dockPanel2_Container);
            this.m_dockPanelRight.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.m_dockPanelRight.FloatSize = new System.Drawing.Size(280, 600);
            this.m_dockPanelRight.ID = new System.Guid("1e8512b6-5984-4f5f-a637-8e63cfb52362");
            this.m_dockPanelRight.Location = new System.Drawing.Point(1234, 117);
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
            this.m_dockPanelRight.Size = new System.Drawing.Size(200, 208);
            this.m_dockPanelRight.Text = "%ANALYSIS%";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(192, 181);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // m_cMenuTrackingObjects
            // 
            this.m_cMenuTrackingObjects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmbtnTrackingObjectEdit,
            this.m_cmbtnTrackingObjectDelete});
            this.m_cMenuTrackingObjects.Name = "m_cMenuTrackingObjects";
            this.m_cMenuTrackingObjects.Size = new System.Drawing.Size(133, 48);
            // 
            // m_cmbtnTrackingObjectEdit
            // 
            this.m_cmbtnTrackingObjectEdit.Name = "m_cmbtnTrackingObjectEdit";
            this.m_cmbtnTrackingObjectEdit.Size = new System.Drawing.Size(132, 22);
            this.m_cmbtnTrackingObjectEdit.Text = "%EDIT%";
            this.m_cmbtnTrackingObjectEdit.Click += new System.EventHandler(this.m_cmbtnTrackingObjectEdit_Click);
            // 
            // m_cmbtnTrackingObjectDelete
            // 
            this.m_cmbtnTrackingObjectDelete.Name = "m_cmbtnTrackingObjectDelete";
            this.m_cmbtnTrackingObjectDelete.Size = new System.Drawing.Size(132, 22);
            this.m_cmbtnTrackingObjectDelete.Text = "%DELETE%";
            this.m_cmbtnTrackingObjectDelete.Click += new System.EventHandler(this.m_cmbtnTrackingObjectDelete_Click);
            // 
            // m_cMenuOverlays
            // 
            this.m_cMenuOverlays.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmbtnOverlaysEdit,
            this.m_cmbtnOverlaysSelect,
            this.m_cmbtnOverlaysDelete,
            this.toolStripSeparator1});
            this.m_cMenuOverlays.Name = "m_cMenuOverlays";
            this.m_cMenuOverlays.Size = new System.Drawing.Size(133, 76);
            // 
            // m_cmbtnOverlaysEdit
            // 
            this.m_cmbtnOverlaysEdit.Name = "m_cmbtnOverlaysEdit";
            this.m_cmbtnOverlaysEdit.Size = new System.Drawing.Size(132, 22);
            this.m_cmbtnOverlaysEdit.Text = "%EDIT%";
            this.m_cmbtnOverlaysEdit.Click += new System.EventHandler(this.m_cmbtnOverlaysEdit_Click);
            // 
            // m_cmbtnOverlaysSelect
            // 
            this.m_cmbtnOverlaysSelect.Name = "m_cmbtnOverlaysSelect";
            this.m_cmbtnOverlaysSelect.Size = new System.Drawing.Size(132, 22);
            this.m_cmbtnOverlaysSelect.Text = "%SELECT";
            this.m_cmbtnOverlaysSelect.Click += new System.EventHandler(this.m_cmbtnOverlaysSelect_Click);
            // 
            // m_cmbtnOverlaysDelete
            // 
            this.m_cmbtnOverlaysDelete.Name = "m_cmbtnOverlaysDelete";
            this.m_cmbtnOverlaysDelete.Size = new System.Drawing.Size(132, 22);
            this.m_cmbtnOverlaysDelete.Text = "%DELETE%";
            this.m_cmbtnOverlaysDelete.Click += new System.EventHandler(this.m_cmbtnOverlaysDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(129, 6);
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
            this.m_statusBarFootage.Location = new System.Drawing.Point(0, 477);
            this.m_statusBarFootage.Name = "m_statusBarFootage";
            this.m_statusBarFootage.Size = new System.Drawing.Size(1434, 22);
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
            this.m_toolStripStatusSpacer.Size = new System.Drawing.Size(947, 17);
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
            // m_threadReadImage
            // 
            this.m_threadReadImage.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadReadImage_DoWork);
            this.m_threadReadImage.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadReadImage_RunWorkerCompleted);
            // 
            // m_threadPlayBack
            // 
            this.m_threadPlayBack.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadPlayBack_DoWork);
            this.m_threadPlayBack.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadPlayBack_RunWorkerCompleted);
            // 
            // m_cMenuMeasurements
            // 
            this.m_cMenuMeasurements.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmbtnMeasurementsEdit,
            this.m_cmbtnMeasurementsDelete});
            this.m_cMenuMeasurements.Name = "m_cMenuMeasurements";
            this.m_cMenuMeasurements.Size = new System.Drawing.Size(133, 48);
            // 
            // m_cmbtnMeasurementsEdit
            // 
            this.m_cmbtnMeasurementsEdit.Name = "m_cmbtnMeasurementsEdit";
            this.m_cmbtnMeasurementsEdit.Size = new System.Drawing.Size(132, 22);
            this.m_cmbtnMeasurementsEdit.Text = "%EDIT%";
            // 
            // m_cmbtnMeasurementsDelete
            // 
            this.m_cmbtnMeasurementsDelete.Name = "m_cmbtnMeasurementsDelete";
            this.m_cmbtnMeasurementsDelete.Size = new System.Drawing.Size(132, 22);
            this.m_cmbtnMeasurementsDelete.Text = "%DELETE%";
            // 
            // m_threadTracking
            // 
            this.m_threadTracking.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadTracking_DoWork);
            this.m_threadTracking.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadTracking_RunWorkerCompleted);
            // 
            // ui_footage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1434, 499);
            this.Controls.Add(this.m_dockPanelRight);
            this.Controls.Add(this.m_dockPanelTrackingObjects);
            this.Controls.Add(this.m_dockPanelMeasurements);
            this.Controls.Add(this.m_dockPanelOverlays);
            this.Controls.Add(this.m_dockPanelLeft);
            this.Controls.Add(this.m_dockPanelTrackingData);
            this.Controls.Add(this.m_statusBarFootage);
            this.Controls.Add(this.m_ribbonFootage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ui_footage";
            this.Text = "ui_footage";
            this.Resize += new System.EventHandler(this.ui_footage_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.m_ribbonFootage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dockManagerFootage)).EndInit();
            this.m_dockPanelTrackingData.ResumeLayout(false);
            this.m_dockPanelLeft.ResumeLayout(false);
            this.m_dockPanelOverlays.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chklistOverlays)).EndInit();
            this.m_dockPanelMeasurements.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            this.controlContainer2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listMeasurements)).EndInit();
            this.m_toolStripMeasurement.ResumeLayout(false);
            this.m_toolStripMeasurement.PerformLayout();
            this.m_dockPanelTrackingObjects.ResumeLayout(false);
            this.controlContainer4.ResumeLayout(false);
            this.controlContainer4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listTrackingObjects)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.m_dockPanelRight.ResumeLayout(false);
            this.m_cMenuTrackingObjects.ResumeLayout(false);
            this.m_cMenuOverlays.ResumeLayout(false);
            this.m_statusBarFootage.ResumeLayout(false);
            this.m_statusBarFootage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_radialMenu)).EndInit();
            this.m_cMenuMeasurements.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
