namespace Velsalor
{
	partial class ui_camera
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ui_camera));
			this.m_ribbonCamera = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.m_imageCollectionMenu = new DevExpress.Utils.ImageCollection(this.components);
			this.m_rbtnSettingsCamera = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnLivePlay = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnLiveStop = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnRecordStart = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnRecordTrigger = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnRecordCancel = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbmHome = new DevExpress.XtraBars.BarSubItem();
			this.m_rbmbtnAcquisition = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbmbtnCameraMemory = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbmbtnCameraSSD = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnPlaybackSkipToBegin = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnPlaybackPrevImage = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnPlaybackReverse = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnPlaybackStop = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnPlaybackPlay = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnPlaybackNextImage = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnPlaybackSkipToEnd = new DevExpress.XtraBars.BarButtonItem();
			this.m_reditPlaybackSpeed = new DevExpress.XtraBars.BarEditItem();
			this.m_rcbeditPlaybackSpeed = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.m_rbtnSettingsLoad = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnSettings = new DevExpress.XtraBars.BarButtonItem();
			this.m_reditSequenceSelected = new DevExpress.XtraBars.BarEditItem();
			this.m_rcbeditSequenceSelected = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.m_placeholder01 = new DevExpress.XtraBars.BarStaticItem();
			this.m_placeholder02 = new DevExpress.XtraBars.BarStaticItem();
			this.m_placeholder03 = new DevExpress.XtraBars.BarStaticItem();
			this.m_rbtnFootageSaveToProject = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnZoomIn = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnZoomOut = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnZoomOrigin = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageRotateRight_0 = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageRotateRight_90 = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageMirrorVertical = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageMirrorHorizontal = new DevExpress.XtraBars.BarButtonItem();
			this.m_rmenuImageRotateRight = new DevExpress.XtraBars.BarSubItem();
			this.m_rbtnImageRotateRight_180 = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageRotateRight_270 = new DevExpress.XtraBars.BarButtonItem();
			this.m_rmenuImageMirror = new DevExpress.XtraBars.BarSubItem();
			this.m_rbtnFootageSetIn = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnFootageSetOut = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnCommandExecute = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnCorrectionFPNRecord = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnCorrectionFPNEnable = new DevExpress.XtraBars.BarButtonItem();
			this.m_rmenuImageRotateLeft = new DevExpress.XtraBars.BarSubItem();
			this.m_rbtnImageRotateLeft_0 = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageRotateLeft_90 = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageRotateLeft_180 = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageRotateLeft_270 = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageProcessing = new DevExpress.XtraBars.BarButtonItem();
			this.m_placeholder04 = new DevExpress.XtraBars.BarStaticItem();
			this.m_rbtnFootageSaveToSSD = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnSSDSequences = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnHistogram = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnZoomFit = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageSnapshot = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageGrid = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnSSDRefresh = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnSSDFormat = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnSSDDelete = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageThreadCross = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageOverexposed = new DevExpress.XtraBars.BarCheckItem();
			this.m_placeholder06 = new DevExpress.XtraBars.BarButtonItem();
			this.m_rbtnImageSnapshotAuto = new DevExpress.XtraBars.BarButtonItem();
			this.m_ribbonPageCamera = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.m_ribbonGroupHome = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.m_ribbonGroupLive = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.m_ribbonGroupRecord = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.m_ribbonGroupSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.m_ribbonGroupPlayback = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.m_ribbonGroupSequences = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.m_ribbonGroupSequencesSSD = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.m_ribbonGroupFootage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.m_ribbonGroupImage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.m_ribbonGroupZoom = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.m_ribbonGroupCommand = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.m_ribbonGroupCorrection = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.m_ribbonGroupAnalysis = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.m_reditSequenceAvailableEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.m_toolStripStatusPixelInformation = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_dockManagerCamera = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.m_dockPanelLeft = new DevExpress.XtraBars.Docking.DockPanel();
			this.m_dockPanelRight = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.m_threadRecord = new System.ComponentModel.BackgroundWorker();
			this.m_statusBarCamera = new System.Windows.Forms.StatusStrip();
			this.m_toolStripStatusInformation = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_toolStripFramerateLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_toolStripFramerateValue = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_toolStripSpacer = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_toolStripZoomLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_toolStripZoom = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_toolStripRotationLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_toolStripRotation = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_threadReadImageViewSSD = new System.ComponentModel.BackgroundWorker();
			this.m_timerThumbnailsRefresh = new System.Windows.Forms.Timer(this.components);
			this.m_threadPlayBack = new System.ComponentModel.BackgroundWorker();
			this.m_threadReadImageViewMemory = new System.ComponentModel.BackgroundWorker();
			this.m_threadReadImageViewLive = new System.ComponentModel.BackgroundWorker();
			this.m_threadCreateThumbnails = new System.ComponentModel.BackgroundWorker();
			this.m_threadCreateThumbnailsSSD = new System.ComponentModel.BackgroundWorker();
			this.m_radialMenu = new DevExpress.XtraBars.Ribbon.RadialMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.m_ribbonCamera)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_imageCollectionMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rcbeditPlaybackSpeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rcbeditSequenceSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_reditSequenceAvailableEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dockManagerCamera)).BeginInit();
			this.m_dockPanelRight.SuspendLayout();
			this.m_statusBarCamera.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_radialMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// m_ribbonCamera
			// 
			this.m_ribbonCamera.AllowMinimizeRibbon = false;
			this.m_ribbonCamera.AutoSizeItems = true;
			// 
			// 
			// 
			this.m_ribbonCamera.ExpandCollapseItem.AllowRightClickInMenu = false;
			this.m_ribbonCamera.ExpandCollapseItem.Id = 0;
			this.m_ribbonCamera.Images = this.m_imageCollectionMenu;
			this.m_ribbonCamera.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_ribbonCamera.ExpandCollapseItem,
            this.m_rbtnSettingsCamera,
            this.m_rbtnLivePlay,
            this.m_rbtnLiveStop,
            this.m_rbtnRecordStart,
            this.m_rbtnRecordTrigger,
            this.m_rbtnRecordCancel,
            this.m_rbmHome,
            this.m_rbmbtnAcquisition,
            this.m_rbmbtnCameraMemory,
            this.m_rbmbtnCameraSSD,
            this.m_rbtnPlaybackSkipToBegin,
            this.m_rbtnPlaybackPrevImage,
            this.m_rbtnPlaybackReverse,
			this.m_rbtnPlaybackStop,
            this.m_rbtnPlaybackPlay,
            this.m_rbtnPlaybackNextImage,
            this.m_rbtnPlaybackSkipToEnd,
            this.m_reditPlaybackSpeed,
            this.m_rbtnSettingsLoad,
            this.m_rbtnSettings,
            this.m_reditSequenceSelected,
            this.m_placeholder01,
            this.m_placeholder02,
            this.m_placeholder03,
            this.m_rbtnFootageSaveToProject,
            this.m_rbtnZoomIn,
            this.m_rbtnZoomOut,
            this.m_rbtnZoomOrigin,
            this.m_rbtnImageRotateRight_0,
            this.m_rbtnImageRotateRight_90,
            this.m_rbtnImageMirrorVertical,
			this.m_rbtnImageMirrorHorizontal,
            this.m_rmenuImageRotateRight,
            this.m_rmenuImageMirror,
            this.m_rbtnFootageSetIn,
            this.m_rbtnFootageSetOut,
            this.m_rbtnCommandExecute,
            this.m_rbtnCorrectionFPNRecord,
            this.m_rbtnCorrectionFPNEnable,
            this.m_rmenuImageRotateLeft,
            this.m_rbtnImageRotateRight_180,
            this.m_rbtnImageRotateRight_270,
            this.m_rbtnImageRotateLeft_0,
            this.m_rbtnImageRotateLeft_90,
            this.m_rbtnImageRotateLeft_180,
            this.m_rbtnImageRotateLeft_270,
            this.m_rbtnImageProcessing,
            this.m_placeholder04,
            this.m_rbtnFootageSaveToSSD,
            this.m_rbtnSSDSequences,
            this.m_rbtnHistogram,
            this.m_rbtnZoomFit,
            this.m_rbtnImageSnapshot,
            this.m_rbtnImageGrid,
            this.m_rbtnSSDRefresh,
            this.m_rbtnSSDFormat,
            this.m_rbtnSSDDelete,
            this.m_rbtnImageThreadCross,
            this.m_rbtnImageOverexposed,
            this.m_placeholder06,
            this.m_rbtnImageSnapshotAuto});
			this.m_ribbonCamera.Location = new System.Drawing.Point(0, 0);
			this.m_ribbonCamera.MaxItemId = 67;
			this.m_ribbonCamera.Name = "m_ribbonCamera";
			this.m_ribbonCamera.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.m_ribbonPageCamera});
			this.m_ribbonCamera.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_rcbeditPlaybackSpeed,
            this.m_reditSequenceAvailableEdit,
            this.m_rcbeditSequenceSelected});
			this.m_ribbonCamera.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
			this.m_ribbonCamera.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.m_ribbonCamera.ShowCategoryInCaption = false;
			this.m_ribbonCamera.ShowToolbarCustomizeItem = false;
			this.m_ribbonCamera.Size = new System.Drawing.Size(1700, 117);
			this.m_ribbonCamera.Toolbar.ShowCustomizeItem = false;
			this.m_ribbonCamera.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			this.m_ribbonCamera.Click += new System.EventHandler(this.m_ribbonCamera_Click);
			// 
			// m_imageCollectionMenu
			// 
			this.m_imageCollectionMenu.ImageSize = new System.Drawing.Size(32, 32);
			this.m_imageCollectionMenu.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("m_imageCollectionMenu.ImageStream")));
			this.m_imageCollectionMenu.Images.SetKeyName(0, "icoRBHomeAcquisition.png");
			this.m_imageCollectionMenu.Images.SetKeyName(1, "icoRBHomeCameraMemory.png");
			this.m_imageCollectionMenu.Images.SetKeyName(2, "icoRBHomeCameraSSD.png");
			// 
			// m_rbtnSettingsCamera
			// 
			this.m_rbtnSettingsCamera.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnSettingsCamera.Caption = "%CAMERA%";
			this.m_rbtnSettingsCamera.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnSettingsCamera.Glyph")));
			this.m_rbtnSettingsCamera.Id = 7;
			this.m_rbtnSettingsCamera.Name = "m_rbtnSettingsCamera";
			this.m_rbtnSettingsCamera.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnSettingsCamera.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnSettingsCamera_ItemClick);
			// 
			// m_rbtnLivePlay
			// 
			this.m_rbtnLivePlay.Caption = "%PLAY%";
			this.m_rbtnLivePlay.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnLivePlay.Glyph")));
			this.m_rbtnLivePlay.Id = 8;
			this.m_rbtnLivePlay.Name = "m_rbtnLivePlay";
			this.m_rbtnLivePlay.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnLivePlay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnLivePlay_ItemClick);
			// 
			// m_rbtnLiveStop
			// 
			this.m_rbtnLiveStop.Caption = "%STOP%";
			this.m_rbtnLiveStop.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnLiveStop.Glyph")));
			this.m_rbtnLiveStop.Id = 9;
			this.m_rbtnLiveStop.Name = "m_rbtnLiveStop";
			this.m_rbtnLiveStop.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnLiveStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnLiveStop_ItemClick);
			// 
			// m_rbtnRecordStart
			// 
			this.m_rbtnRecordStart.Caption = "%START%";
			this.m_rbtnRecordStart.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnRecordStart.Glyph")));
			this.m_rbtnRecordStart.Id = 10;
			this.m_rbtnRecordStart.Name = "m_rbtnRecordStart";
			this.m_rbtnRecordStart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnRecordStart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnRecordStart_ItemClick);
			// 
			// m_rbtnRecordTrigger
			// 
			this.m_rbtnRecordTrigger.Caption = "%TRIGGER%";
			this.m_rbtnRecordTrigger.Enabled = false;
			this.m_rbtnRecordTrigger.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnRecordTrigger.Glyph")));
			this.m_rbtnRecordTrigger.Id = 11;
			this.m_rbtnRecordTrigger.Name = "m_rbtnRecordTrigger";
			this.m_rbtnRecordTrigger.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnRecordTrigger.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnRecordTrigger_ItemClick);
			// 
			// m_rbtnRecordCancel
			// 
			this.m_rbtnRecordCancel.Caption = "%CANCEL%";
			this.m_rbtnRecordCancel.Enabled = false;
			this.m_rbtnRecordCancel.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnRecordCancel.Glyph")));
			this.m_rbtnRecordCancel.Id = 12;
			this.m_rbtnRecordCancel.Name = "m_rbtnRecordCancel";
			this.m_rbtnRecordCancel.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnRecordCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnRecordCancel_ItemClick);
			// 
			// m_rbmHome
			// 
			this.m_rbmHome.Caption = "%MODE%";
			this.m_rbmHome.Id = 14;
			this.m_rbmHome.ImageIndex = 0;
			this.m_rbmHome.LargeWidth = 64;
			this.m_rbmHome.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbmbtnAcquisition),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbmbtnCameraMemory),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbmbtnCameraSSD)});
			this.m_rbmHome.Name = "m_rbmHome";
			this.m_rbmHome.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbmHome.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbmHome_ItemClick);
			// 
			// m_rbmbtnAcquisition
			// 
			this.m_rbmbtnAcquisition.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbmbtnAcquisition.Caption = "%ACQUISITION%";
			this.m_rbmbtnAcquisition.Id = 15;
			this.m_rbmbtnAcquisition.Name = "m_rbmbtnAcquisition";
			this.m_rbmbtnAcquisition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbmbtnAcquisition_ItemClick);
			// 
			// m_rbmbtnCameraMemory
			// 
			this.m_rbmbtnCameraMemory.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbmbtnCameraMemory.Caption = "%MEMORY%";
			this.m_rbmbtnCameraMemory.Id = 16;
			this.m_rbmbtnCameraMemory.Name = "m_rbmbtnCameraMemory";
			this.m_rbmbtnCameraMemory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbmbtnCameraMemory_ItemClick);
			// 
			// m_rbmbtnCameraSSD
			// 
			this.m_rbmbtnCameraSSD.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbmbtnCameraSSD.Caption = "%SSD%";
			this.m_rbmbtnCameraSSD.Id = 17;
			this.m_rbmbtnCameraSSD.Name = "m_rbmbtnCameraSSD";
			this.m_rbmbtnCameraSSD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbmbtnCameraSSD_ItemClick);
			// 
			// m_rbtnPlaybackSkipToBegin
			// 
			this.m_rbtnPlaybackSkipToBegin.Caption = "%SKIPTOBEGIN%";
			this.m_rbtnPlaybackSkipToBegin.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnPlaybackSkipToBegin.Glyph")));
			this.m_rbtnPlaybackSkipToBegin.Id = 18;
			this.m_rbtnPlaybackSkipToBegin.Name = "m_rbtnPlaybackSkipToBegin";
			this.m_rbtnPlaybackSkipToBegin.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnPlaybackSkipToBegin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnPlaybackSkipToBegin_ItemClick);
			// 
			// m_rbtnPlaybackPrevImage
			// 
			this.m_rbtnPlaybackPrevImage.Caption = "%PREIAMGE%";
			this.m_rbtnPlaybackPrevImage.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnPlaybackPrevImage.Glyph")));
			this.m_rbtnPlaybackPrevImage.Id = 19;
			this.m_rbtnPlaybackPrevImage.Name = "m_rbtnPlaybackPrevImage";
			this.m_rbtnPlaybackPrevImage.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnPlaybackPrevImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnPlaybackPrevImage_ItemClick);
			// 
			// m_rbtnPlaybackReverse
			// 
			this.m_rbtnPlaybackReverse.Caption = "%PLAYREVERSE%";
			this.m_rbtnPlaybackReverse.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnPlaybackReverse.Glyph")));
			this.m_rbtnPlaybackReverse.Id = 20;
			this.m_rbtnPlaybackReverse.Name = "m_rbtnPlaybackReverse";
			this.m_rbtnPlaybackReverse.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnPlaybackReverse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnPlaybackReverse_ItemClick);
			// 
			// m_rbtnPlaybackStop
			// 
			this.m_rbtnPlaybackStop.Caption = "%STOP%";
			this.m_rbtnPlaybackStop.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnPlaybackStop.Glyph")));
			this.m_rbtnPlaybackStop.Id = 21;
			this.m_rbtnPlaybackStop.Name = "m_rbtnPlaybackStop";
			this.m_rbtnPlaybackStop.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnPlaybackStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnPlaybackStop_ItemClick);
			// 
			// m_rbtnPlaybackPlay
			// 
			this.m_rbtnPlaybackPlay.Caption = "%PLAY%";
			this.m_rbtnPlaybackPlay.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnPlaybackPlay.Glyph")));
			this.m_rbtnPlaybackPlay.Id = 23;
			this.m_rbtnPlaybackPlay.Name = "m_rbtnPlaybackPlay";
			this.m_rbtnPlaybackPlay.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnPlaybackPlay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnPlaybackPlay_ItemClick);
			// 
			// m_rbtnPlaybackNextImage
			// 
			this.m_rbtnPlaybackNextImage.Caption = "%NEXTIMAGE%";
			this.m_rbtnPlaybackNextImage.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnPlaybackNextImage.Glyph")));
			this.m_rbtnPlaybackNextImage.Id = 24;
			this.m_rbtnPlaybackNextImage.Name = "m_rbtnPlaybackNextImage";
			this.m_rbtnPlaybackNextImage.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnPlaybackNextImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnPlaybackNextImage_ItemClick);
			// 
			// m_rbtnPlaybackSkipToEnd
			// 
			this.m_rbtnPlaybackSkipToEnd.Caption = "%SKIPTOEND%";
			this.m_rbtnPlaybackSkipToEnd.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnPlaybackSkipToEnd.Glyph")));
			this.m_rbtnPlaybackSkipToEnd.Id = 25;
			this.m_rbtnPlaybackSkipToEnd.Name = "m_rbtnPlaybackSkipToEnd";
			this.m_rbtnPlaybackSkipToEnd.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnPlaybackSkipToEnd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnPlaybackSkipToEnd_ItemClick);
			// 
			// m_reditPlaybackSpeed
			// 
			this.m_reditPlaybackSpeed.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.m_reditPlaybackSpeed.Caption = "%SPEED%";
			this.m_reditPlaybackSpeed.CaptionAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.m_reditPlaybackSpeed.Edit = this.m_rcbeditPlaybackSpeed;
			this.m_reditPlaybackSpeed.Id = 43;
			this.m_reditPlaybackSpeed.Name = "m_reditPlaybackSpeed";
			this.m_reditPlaybackSpeed.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.m_reditPlaybackSpeed.EditValueChanged += new System.EventHandler(this.m_reditPlaybackSpeed_EditValueChanged);
			// 
			// m_rcbeditPlaybackSpeed
			// 
			this.m_rcbeditPlaybackSpeed.AutoHeight = false;
			this.m_rcbeditPlaybackSpeed.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.m_rcbeditPlaybackSpeed.Name = "m_rcbeditPlaybackSpeed";
			this.m_rcbeditPlaybackSpeed.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// m_rbtnSettingsLoad
			// 
			this.m_rbtnSettingsLoad.Caption = "%LOAD%";
			this.m_rbtnSettingsLoad.Enabled = false;
			this.m_rbtnSettingsLoad.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnSettingsLoad.Glyph")));
			this.m_rbtnSettingsLoad.Id = 74;
			this.m_rbtnSettingsLoad.Name = "m_rbtnSettingsLoad";
			this.m_rbtnSettingsLoad.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnSettingsLoad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnSettingsLoad_ItemClick);
			// 
			// m_rbtnSettings
			// 
			this.m_rbtnSettings.Caption = "%SAVE%";
			this.m_rbtnSettings.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnSettings.Glyph")));
			this.m_rbtnSettings.Id = 75;
			this.m_rbtnSettings.Name = "m_rbtnSettings";
			this.m_rbtnSettings.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnSettingsSave_ItemClick);
			// 
			// m_reditSequenceSelected
			// 
			this.m_reditSequenceSelected.Caption = "%SELECTED%";
			this.m_reditSequenceSelected.Edit = this.m_rcbeditSequenceSelected;
			this.m_reditSequenceSelected.Id = 83;
			this.m_reditSequenceSelected.Name = "m_reditSequenceSelected";
			this.m_reditSequenceSelected.EditValueChanged += new System.EventHandler(this.m_reditSequenceSelected_EditValueChanged);
			// 
			// m_rcbeditSequenceSelected
			// 
			this.m_rcbeditSequenceSelected.AutoHeight = false;
			this.m_rcbeditSequenceSelected.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.m_rcbeditSequenceSelected.Name = "m_rcbeditSequenceSelected";
			this.m_rcbeditSequenceSelected.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// m_placeholder01
			// 
			this.m_placeholder01.Caption = "%PLACEHOLDER%";
			this.m_placeholder01.Id = 84;
			this.m_placeholder01.Name = "m_placeholder01";
			this.m_placeholder01.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// m_placeholder02
			// 
			this.m_placeholder02.Caption = "%PLACEHOLDER%";
			this.m_placeholder02.Id = 85;
			this.m_placeholder02.Name = "m_placeholder02";
			this.m_placeholder02.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// m_placeholder03
			// 
			this.m_placeholder03.Caption = "%PLACEHOLDER%";
			this.m_placeholder03.Id = 86;
			this.m_placeholder03.Name = "m_placeholder03";
			this.m_placeholder03.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// m_rbtnFootageSaveToProject
			// 
			this.m_rbtnFootageSaveToProject.Caption = "%SAVE_TO_PROJECT%";
			this.m_rbtnFootageSaveToProject.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageSaveToProject.Glyph")));
			this.m_rbtnFootageSaveToProject.Id = 90;
			this.m_rbtnFootageSaveToProject.Name = "m_rbtnFootageSaveToProject";
			this.m_rbtnFootageSaveToProject.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnFootageSaveToProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageSave_ItemClick);
			// 
			// m_rbtnZoomIn
			// 
			this.m_rbtnZoomIn.Caption = "%ZOOM_IN%";
			this.m_rbtnZoomIn.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnZoomIn.Glyph")));
			this.m_rbtnZoomIn.Id = 93;
			this.m_rbtnZoomIn.Name = "m_rbtnZoomIn";
			this.m_rbtnZoomIn.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnZoomIn_ItemClick);
			// 
			// m_rbtnZoomOut
			// 
			this.m_rbtnZoomOut.Caption = "%ZOOM_OUT%";
			this.m_rbtnZoomOut.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnZoomOut.Glyph")));
			this.m_rbtnZoomOut.Id = 94;
			this.m_rbtnZoomOut.Name = "m_rbtnZoomOut";
			this.m_rbtnZoomOut.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnZoomOut_ItemClick);
			// 
			// m_rbtnZoomOrigin
			// 
			this.m_rbtnZoomOrigin.Caption = "%100%%";
			this.m_rbtnZoomOrigin.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnZoomOrigin.Glyph")));
			this.m_rbtnZoomOrigin.Id = 95;
			this.m_rbtnZoomOrigin.Name = "m_rbtnZoomOrigin";
			this.m_rbtnZoomOrigin.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnZoomOrigin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnZoomOrigin_ItemClick);
			// 
			// m_rbtnImageRotateRight_0
			// 
			this.m_rbtnImageRotateRight_0.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnImageRotateRight_0.Caption = "%0%";
			this.m_rbtnImageRotateRight_0.Down = true;
			this.m_rbtnImageRotateRight_0.Id = 102;
			this.m_rbtnImageRotateRight_0.Name = "m_rbtnImageRotateRight_0";
			this.m_rbtnImageRotateRight_0.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateRight_0_ItemClick);
			// 
			// m_rbtnImageRotateRight_90
			// 
			this.m_rbtnImageRotateRight_90.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnImageRotateRight_90.Caption = "%90%";
			this.m_rbtnImageRotateRight_90.Id = 104;
			this.m_rbtnImageRotateRight_90.Name = "m_rbtnImageRotateRight_90";
			this.m_rbtnImageRotateRight_90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateRight_90_ItemClick);
			// 
			// m_rbtnImageMirrorVertical
			// 
			this.m_rbtnImageMirrorVertical.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnImageMirrorVertical.Caption = "%MIRROR_VERTICAL%";
			this.m_rbtnImageMirrorVertical.Id = 106;
			this.m_rbtnImageMirrorVertical.Name = "m_rbtnImageMirrorVertical";
			this.m_rbtnImageMirrorVertical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageMirrorVertical_ItemClick);
			// 
			// m_rbtnImageMirrorHorizontal
			// 
			this.m_rbtnImageMirrorHorizontal.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnImageMirrorHorizontal.Caption = "%MIRROR_HORIZONTAL%";
			this.m_rbtnImageMirrorHorizontal.Id = 107;
			this.m_rbtnImageMirrorHorizontal.Name = "m_rbtnImageMirrorHorizontal";
			this.m_rbtnImageMirrorHorizontal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageMirrorHorizontal_ItemClick);
			// 
			// m_rmenuImageRotateRight
			// 
			this.m_rmenuImageRotateRight.Caption = "%ROTATE_RIGHT%";
			this.m_rmenuImageRotateRight.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rmenuImageRotateRight.Glyph")));
			this.m_rmenuImageRotateRight.Id = 109;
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
			// m_rbtnImageRotateRight_180
			// 
			this.m_rbtnImageRotateRight_180.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnImageRotateRight_180.Caption = "%180%";
			this.m_rbtnImageRotateRight_180.Id = 181;
			this.m_rbtnImageRotateRight_180.Name = "m_rbtnImageRotateRight_180";
			this.m_rbtnImageRotateRight_180.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateRight_180_ItemClick);
			// 
			// m_rbtnImageRotateRight_270
			// 
			this.m_rbtnImageRotateRight_270.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnImageRotateRight_270.Caption = "%270%";
			this.m_rbtnImageRotateRight_270.Id = 182;
			this.m_rbtnImageRotateRight_270.Name = "m_rbtnImageRotateRight_270";
			this.m_rbtnImageRotateRight_270.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateRight_270_ItemClick);
			// 
			// m_rmenuImageMirror
			// 
			this.m_rmenuImageMirror.Caption = "%MIRROR%";
			this.m_rmenuImageMirror.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rmenuImageMirror.Glyph")));
			this.m_rmenuImageMirror.Id = 110;
			this.m_rmenuImageMirror.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rmenuImageMirror.LargeGlyph")));
			this.m_rmenuImageMirror.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnImageMirrorHorizontal),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_rbtnImageMirrorVertical)});
			this.m_rmenuImageMirror.Name = "m_rmenuImageMirror";
			this.m_rmenuImageMirror.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// m_rbtnFootageSetIn
			// 
			this.m_rbtnFootageSetIn.Caption = "%SETIN%";
			this.m_rbtnFootageSetIn.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageSetIn.Glyph")));
			this.m_rbtnFootageSetIn.Id = 136;
			this.m_rbtnFootageSetIn.Name = "m_rbtnFootageSetIn";
			this.m_rbtnFootageSetIn.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.m_rbtnFootageSetIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageSetIn_ItemClick);
			// 
			// m_rbtnFootageSetOut
			// 
			this.m_rbtnFootageSetOut.Caption = "%SETOUT%";
			this.m_rbtnFootageSetOut.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageSetOut.Glyph")));
			this.m_rbtnFootageSetOut.Id = 138;
			this.m_rbtnFootageSetOut.Name = "m_rbtnFootageSetOut";
			this.m_rbtnFootageSetOut.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.m_rbtnFootageSetOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageSetOut_ItemClick);
			// 
			// m_rbtnCommandExecute
			// 
			this.m_rbtnCommandExecute.Caption = "%EXECUTE%";
			this.m_rbtnCommandExecute.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnCommandExecute.Glyph")));
			this.m_rbtnCommandExecute.Id = 140;
			this.m_rbtnCommandExecute.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnCommandExecute.LargeGlyph")));
			this.m_rbtnCommandExecute.Name = "m_rbtnCommandExecute";
			this.m_rbtnCommandExecute.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnCommandExecute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnCommandExecute_ItemClick);
			// 
			// m_rbtnCorrectionFPNRecord
			// 
			this.m_rbtnCorrectionFPNRecord.Caption = "%RECORD%";
			this.m_rbtnCorrectionFPNRecord.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnCorrectionFPNRecord.Glyph")));
			this.m_rbtnCorrectionFPNRecord.Id = 162;
			this.m_rbtnCorrectionFPNRecord.Name = "m_rbtnCorrectionFPNRecord";
			this.m_rbtnCorrectionFPNRecord.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnCorrectionFPNRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnCorrectionFPNRecord_ItemClick);
			// 
			// m_rbtnCorrectionFPNEnable
			// 
			this.m_rbtnCorrectionFPNEnable.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnCorrectionFPNEnable.Caption = "%ENABLE%";
			this.m_rbtnCorrectionFPNEnable.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnCorrectionFPNEnable.Glyph")));
			this.m_rbtnCorrectionFPNEnable.Id = 163;
			this.m_rbtnCorrectionFPNEnable.Name = "m_rbtnCorrectionFPNEnable";
			this.m_rbtnCorrectionFPNEnable.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnCorrectionFPNEnable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnCorrectionFPNEnable_ItemClick);
			// 
			// m_rmenuImageRotateLeft
			// 
			this.m_rmenuImageRotateLeft.Caption = "%ROTATE_LEFT%";
			this.m_rmenuImageRotateLeft.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rmenuImageRotateLeft.Glyph")));
			this.m_rmenuImageRotateLeft.Id = 180;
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
			this.m_rbtnImageRotateLeft_0.Id = 183;
			this.m_rbtnImageRotateLeft_0.Name = "m_rbtnImageRotateLeft_0";
			this.m_rbtnImageRotateLeft_0.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateLeft_0_ItemClick);
			// 
			// m_rbtnImageRotateLeft_90
			// 
			this.m_rbtnImageRotateLeft_90.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnImageRotateLeft_90.Caption = "%90%";
			this.m_rbtnImageRotateLeft_90.Id = 184;
			this.m_rbtnImageRotateLeft_90.Name = "m_rbtnImageRotateLeft_90";
			this.m_rbtnImageRotateLeft_90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateLeft_90_ItemClick);
			// 
			// m_rbtnImageRotateLeft_180
			// 
			this.m_rbtnImageRotateLeft_180.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnImageRotateLeft_180.Caption = "%180%";
			this.m_rbtnImageRotateLeft_180.Id = 185;
			this.m_rbtnImageRotateLeft_180.Name = "m_rbtnImageRotateLeft_180";
			this.m_rbtnImageRotateLeft_180.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateLeft_180_ItemClick);
			// 
			// m_rbtnImageRotateLeft_270
			// 
			this.m_rbtnImageRotateLeft_270.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnImageRotateLeft_270.Caption = "%270%";
			this.m_rbtnImageRotateLeft_270.Id = 186;
			this.m_rbtnImageRotateLeft_270.Name = "m_rbtnImageRotateLeft_270";
			this.m_rbtnImageRotateLeft_270.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageRotateLeft_270_ItemClick);
			// 
			// m_rbtnImageProcessing
			// 
			this.m_rbtnImageProcessing.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnImageProcessing.Caption = "%PROCESSING%";
			this.m_rbtnImageProcessing.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnImageProcessing.Glyph")));
			this.m_rbtnImageProcessing.Id = 192;
			this.m_rbtnImageProcessing.Name = "m_rbtnImageProcessing";
			this.m_rbtnImageProcessing.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnImageProcessing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageProcessing_ItemClick);
			// 
			// m_placeholder04
			// 
			this.m_placeholder04.Caption = "%PLACEHOLDER%";
			this.m_placeholder04.Id = 201;
			this.m_placeholder04.Name = "m_placeholder04";
			this.m_placeholder04.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// m_rbtnFootageSaveToSSD
			// 
			this.m_rbtnFootageSaveToSSD.Caption = "%SAVE_TO_SSD%";
			this.m_rbtnFootageSaveToSSD.Enabled = false;
			this.m_rbtnFootageSaveToSSD.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnFootageSaveToSSD.Glyph")));
			this.m_rbtnFootageSaveToSSD.Id = 220;
			this.m_rbtnFootageSaveToSSD.Name = "m_rbtnFootageSaveToSSD";
			this.m_rbtnFootageSaveToSSD.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnFootageSaveToSSD.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.m_rbtnFootageSaveToSSD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnFootageSaveToSSD_ItemClick);
			// 
			// m_rbtnSSDSequences
			// 
			this.m_rbtnSSDSequences.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnSSDSequences.Caption = "%SEQUENCES_SSD%";
			this.m_rbtnSSDSequences.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnSSDSequences.Glyph")));
			this.m_rbtnSSDSequences.Id = 222;
			this.m_rbtnSSDSequences.Name = "m_rbtnSSDSequences";
			this.m_rbtnSSDSequences.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnSSDSequences.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnSequencesSSD_ItemClick);
			// 
			// m_rbtnHistogram
			// 
			this.m_rbtnHistogram.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnHistogram.Caption = "%HISTOGRAM%";
			this.m_rbtnHistogram.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnHistogram.Glyph")));
			this.m_rbtnHistogram.Id = 233;
			this.m_rbtnHistogram.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnHistogram.LargeGlyph")));
			this.m_rbtnHistogram.Name = "m_rbtnHistogram";
			this.m_rbtnHistogram.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnHistogram.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnHistogram_ItemClick);
			// 
			// m_rbtnZoomFit
			// 
			this.m_rbtnZoomFit.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnZoomFit.Caption = "%FIT%";
			this.m_rbtnZoomFit.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnZoomFit.Glyph")));
			this.m_rbtnZoomFit.Id = 239;
			this.m_rbtnZoomFit.Name = "m_rbtnZoomFit";
			this.m_rbtnZoomFit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.m_rbtnZoomFit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnZoomFit_ItemClick);
			// 
			// m_rbtnImageSnapshot
			// 
			this.m_rbtnImageSnapshot.Caption = "%SNAPSHOT%";
			this.m_rbtnImageSnapshot.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnImageSnapshot.Glyph")));
			this.m_rbtnImageSnapshot.Id = 242;
			this.m_rbtnImageSnapshot.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnImageSnapshot.LargeGlyph")));
			this.m_rbtnImageSnapshot.Name = "m_rbtnImageSnapshot";
			this.m_rbtnImageSnapshot.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.m_rbtnImageSnapshot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageSnapshot_ItemClick);
			// 
			// m_rbtnImageGrid
			// 
			this.m_rbtnImageGrid.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnImageGrid.Caption = "%GRID%";
			this.m_rbtnImageGrid.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnImageGrid.Glyph")));
			this.m_rbtnImageGrid.Id = 254;
			this.m_rbtnImageGrid.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnImageGrid.LargeGlyph")));
			this.m_rbtnImageGrid.Name = "m_rbtnImageGrid";
			this.m_rbtnImageGrid.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.m_rbtnImageGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageGrid_ItemClick);
			// 
			// m_rbtnSSDRefresh
			// 
			this.m_rbtnSSDRefresh.Caption = "%REFRESH%";
			this.m_rbtnSSDRefresh.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnSSDRefresh.Glyph")));
			this.m_rbtnSSDRefresh.Id = 256;
			this.m_rbtnSSDRefresh.Name = "m_rbtnSSDRefresh";
			this.m_rbtnSSDRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnSSDRefresh_ItemClick);
			// 
			// m_rbtnSSDFormat
			// 
			this.m_rbtnSSDFormat.Caption = "%FORMAT%";
			this.m_rbtnSSDFormat.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnSSDFormat.Glyph")));
			this.m_rbtnSSDFormat.Id = 257;
			this.m_rbtnSSDFormat.Name = "m_rbtnSSDFormat";
			this.m_rbtnSSDFormat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnSSDFormat_ItemClick);
			// 
			// m_rbtnSSDDelete
			// 
			this.m_rbtnSSDDelete.Caption = "%DELETE%";
			this.m_rbtnSSDDelete.Enabled = false;
			this.m_rbtnSSDDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnSSDDelete.Glyph")));
			this.m_rbtnSSDDelete.Id = 258;
			this.m_rbtnSSDDelete.Name = "m_rbtnSSDDelete";
			this.m_rbtnSSDDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnSSDDelete_ItemClick);
			// 
			// m_rbtnImageThreadCross
			// 
			this.m_rbtnImageThreadCross.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.m_rbtnImageThreadCross.Caption = "%THREADCROSS%";
			this.m_rbtnImageThreadCross.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnImageThreadCross.Glyph")));
			this.m_rbtnImageThreadCross.Id = 9;
			this.m_rbtnImageThreadCross.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnImageThreadCross.LargeGlyph")));
			this.m_rbtnImageThreadCross.Name = "m_rbtnImageThreadCross";
			this.m_rbtnImageThreadCross.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.m_rbtnImageThreadCross.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageThreadCross_ItemClick);
			// 
			// m_rbtnImageOverexposed
			// 
			this.m_rbtnImageOverexposed.Caption = "%OVEREXPOSED%";
			this.m_rbtnImageOverexposed.Id = 24;
			this.m_rbtnImageOverexposed.Name = "m_rbtnImageOverexposed";
			this.m_rbtnImageOverexposed.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageOverexposed_CheckedChanged);
			// 
			// m_placeholder06
			// 
			this.m_placeholder06.Caption = "%PLACEHOLDER%";
			this.m_placeholder06.Enabled = false;
			this.m_placeholder06.Id = 25;
			this.m_placeholder06.Name = "m_placeholder06";
			// 
			// m_rbtnImageSnapshotAuto
			// 
			this.m_rbtnImageSnapshotAuto.Caption = "%SNAPSHOT_AUTO%";
			this.m_rbtnImageSnapshotAuto.Glyph = ((System.Drawing.Image)(resources.GetObject("m_rbtnImageSnapshotAuto.Glyph")));
			this.m_rbtnImageSnapshotAuto.Id = 26;
			this.m_rbtnImageSnapshotAuto.Name = "m_rbtnImageSnapshotAuto";
			this.m_rbtnImageSnapshotAuto.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.m_rbtnImageSnapshotAuto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_rbtnImageSnapshotAuto_ItemClick);
			// 
			// m_ribbonPageCamera
			// 
			this.m_ribbonPageCamera.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.m_ribbonGroupHome,
            this.m_ribbonGroupLive,
            this.m_ribbonGroupRecord,
            this.m_ribbonGroupSettings,
            this.m_ribbonGroupPlayback,
            this.m_ribbonGroupSequences,
            this.m_ribbonGroupSequencesSSD,
            this.m_ribbonGroupFootage,
            this.m_ribbonGroupImage,
            this.m_ribbonGroupZoom,
            this.m_ribbonGroupCommand,
            this.m_ribbonGroupCorrection,
            this.m_ribbonGroupAnalysis});
			this.m_ribbonPageCamera.Name = "m_ribbonPageCamera";
			this.m_ribbonPageCamera.Text = "Camera";
			// 
			// m_ribbonGroupHome
			// 
			this.m_ribbonGroupHome.AllowMinimize = false;
			this.m_ribbonGroupHome.AllowTextClipping = false;
			this.m_ribbonGroupHome.ItemLinks.Add(this.m_rbmHome);
			this.m_ribbonGroupHome.Name = "m_ribbonGroupHome";
			this.m_ribbonGroupHome.ShowCaptionButton = false;
			this.m_ribbonGroupHome.Text = "%HOME%";
			// 
			// m_ribbonGroupLive
			// 
			this.m_ribbonGroupLive.AllowMinimize = false;
			this.m_ribbonGroupLive.ItemLinks.Add(this.m_rbtnLivePlay);
			this.m_ribbonGroupLive.ItemLinks.Add(this.m_rbtnLiveStop);
			this.m_ribbonGroupLive.Name = "m_ribbonGroupLive";
			this.m_ribbonGroupLive.ShowCaptionButton = false;
			this.m_ribbonGroupLive.Text = "%LIVE%";
			// 
			// m_ribbonGroupRecord
			// 
			this.m_ribbonGroupRecord.AllowMinimize = false;
			this.m_ribbonGroupRecord.ItemLinks.Add(this.m_rbtnRecordStart);
			this.m_ribbonGroupRecord.ItemLinks.Add(this.m_rbtnRecordTrigger);
			this.m_ribbonGroupRecord.ItemLinks.Add(this.m_rbtnRecordCancel);
			this.m_ribbonGroupRecord.Name = "m_ribbonGroupRecord";
			this.m_ribbonGroupRecord.ShowCaptionButton = false;
			this.m_ribbonGroupRecord.Text = "%RECORD%";
			// 
			// m_ribbonGroupSettings
			// 
			this.m_ribbonGroupSettings.AllowMinimize = false;
			this.m_ribbonGroupSettings.ItemLinks.Add(this.m_rbtnSettingsLoad);
			this.m_ribbonGroupSettings.ItemLinks.Add(this.m_rbtnSettings);
			this.m_ribbonGroupSettings.ItemLinks.Add(this.m_rbtnSettingsCamera);
			this.m_ribbonGroupSettings.Name = "m_ribbonGroupSettings";
			this.m_ribbonGroupSettings.ShowCaptionButton = false;
			this.m_ribbonGroupSettings.Text = "%SETTINGS%";
			// 
			// m_ribbonGroupPlayback
			// 
			this.m_ribbonGroupPlayback.AllowMinimize = false;
			this.m_ribbonGroupPlayback.ItemLinks.Add(this.m_rbtnPlaybackSkipToBegin);
			this.m_ribbonGroupPlayback.ItemLinks.Add(this.m_rbtnPlaybackPrevImage);
			this.m_ribbonGroupPlayback.ItemLinks.Add(this.m_rbtnPlaybackReverse);
			this.m_ribbonGroupPlayback.ItemLinks.Add(this.m_rbtnPlaybackStop);
			this.m_ribbonGroupPlayback.ItemLinks.Add(this.m_rbtnPlaybackPlay);
			this.m_ribbonGroupPlayback.ItemLinks.Add(this.m_rbtnPlaybackNextImage);
			this.m_ribbonGroupPlayback.ItemLinks.Add(this.m_rbtnPlaybackSkipToEnd);
			this.m_ribbonGroupPlayback.ItemLinks.Add(this.m_reditPlaybackSpeed);
			this.m_ribbonGroupPlayback.ItemLinks.Add(this.m_placeholder01);
			this.m_ribbonGroupPlayback.ItemLinks.Add(this.m_placeholder02);
			this.m_ribbonGroupPlayback.Name = "m_ribbonGroupPlayback";
			this.m_ribbonGroupPlayback.ShowCaptionButton = false;
			this.m_ribbonGroupPlayback.Text = "%PLAYBACK%";
			// 
			// m_ribbonGroupSequences
			// 
			this.m_ribbonGroupSequences.AllowMinimize = false;
			this.m_ribbonGroupSequences.ItemLinks.Add(this.m_reditSequenceSelected);
			this.m_ribbonGroupSequences.ItemLinks.Add(this.m_placeholder03);
			this.m_ribbonGroupSequences.ItemLinks.Add(this.m_placeholder04);
			this.m_ribbonGroupSequences.Name = "m_ribbonGroupSequences";
			this.m_ribbonGroupSequences.ShowCaptionButton = false;
			this.m_ribbonGroupSequences.Text = "%SEQUENCES%";
			// 
			// m_ribbonGroupSequencesSSD
			// 
			this.m_ribbonGroupSequencesSSD.AllowMinimize = false;
			this.m_ribbonGroupSequencesSSD.ItemLinks.Add(this.m_rbtnSSDSequences);
			this.m_ribbonGroupSequencesSSD.ItemLinks.Add(this.m_rbtnSSDRefresh);
			this.m_ribbonGroupSequencesSSD.ItemLinks.Add(this.m_rbtnSSDFormat);
			this.m_ribbonGroupSequencesSSD.ItemLinks.Add(this.m_rbtnSSDDelete);
			this.m_ribbonGroupSequencesSSD.Name = "m_ribbonGroupSequencesSSD";
			this.m_ribbonGroupSequencesSSD.Text = "%SEQUENCES_SSD%";
			// 
			// m_ribbonGroupFootage
			// 
			this.m_ribbonGroupFootage.AllowMinimize = false;
			this.m_ribbonGroupFootage.ItemLinks.Add(this.m_rbtnFootageSetIn);
			this.m_ribbonGroupFootage.ItemLinks.Add(this.m_rbtnFootageSetOut);
			this.m_ribbonGroupFootage.ItemLinks.Add(this.m_rbtnFootageSaveToProject);
			this.m_ribbonGroupFootage.ItemLinks.Add(this.m_rbtnFootageSaveToSSD);
			this.m_ribbonGroupFootage.Name = "m_ribbonGroupFootage";
			this.m_ribbonGroupFootage.ShowCaptionButton = false;
			this.m_ribbonGroupFootage.Text = "%FOOTAGE%";
			// 
			// m_ribbonGroupImage
			// 
			this.m_ribbonGroupImage.AllowMinimize = false;
			this.m_ribbonGroupImage.AllowTextClipping = false;
			this.m_ribbonGroupImage.ItemLinks.Add(this.m_rbtnImageProcessing);
			this.m_ribbonGroupImage.ItemLinks.Add(this.m_rmenuImageRotateLeft);
			this.m_ribbonGroupImage.ItemLinks.Add(this.m_rmenuImageRotateRight);
			this.m_ribbonGroupImage.ItemLinks.Add(this.m_rmenuImageMirror);
			this.m_ribbonGroupImage.ItemLinks.Add(this.m_rbtnImageSnapshot);
			this.m_ribbonGroupImage.ItemLinks.Add(this.m_rbtnImageSnapshotAuto);
			this.m_ribbonGroupImage.ItemLinks.Add(this.m_placeholder06);
			this.m_ribbonGroupImage.ItemLinks.Add(this.m_rbtnImageGrid);
			this.m_ribbonGroupImage.ItemLinks.Add(this.m_rbtnImageThreadCross);
			this.m_ribbonGroupImage.ItemLinks.Add(this.m_rbtnImageOverexposed);
			this.m_ribbonGroupImage.Name = "m_ribbonGroupImage";
			this.m_ribbonGroupImage.ShowCaptionButton = false;
			this.m_ribbonGroupImage.Text = "%IMAGE%";
			// 
			// m_ribbonGroupZoom
			// 
			this.m_ribbonGroupZoom.AllowMinimize = false;
			this.m_ribbonGroupZoom.AllowTextClipping = false;
			this.m_ribbonGroupZoom.ItemLinks.Add(this.m_rbtnZoomIn);
			this.m_ribbonGroupZoom.ItemLinks.Add(this.m_rbtnZoomOut);
			this.m_ribbonGroupZoom.ItemLinks.Add(this.m_rbtnZoomOrigin);
			this.m_ribbonGroupZoom.ItemLinks.Add(this.m_rbtnZoomFit);
			this.m_ribbonGroupZoom.Name = "m_ribbonGroupZoom";
			this.m_ribbonGroupZoom.ShowCaptionButton = false;
			this.m_ribbonGroupZoom.Text = "%ZOOM%";
			// 
			// m_ribbonGroupCommand
			// 
			this.m_ribbonGroupCommand.AllowMinimize = false;
			this.m_ribbonGroupCommand.AllowTextClipping = false;
			this.m_ribbonGroupCommand.ItemLinks.Add(this.m_rbtnCommandExecute);
			this.m_ribbonGroupCommand.Name = "m_ribbonGroupCommand";
			this.m_ribbonGroupCommand.ShowCaptionButton = false;
			this.m_ribbonGroupCommand.Text = "%COMMAND%";
			// 
			// m_ribbonGroupCorrection
			// 
			this.m_ribbonGroupCorrection.AllowMinimize = false;
			this.m_ribbonGroupCorrection.AllowTextClipping = false;
			this.m_ribbonGroupCorrection.ItemLinks.Add(this.m_rbtnCorrectionFPNRecord);
			this.m_ribbonGroupCorrection.ItemLinks.Add(this.m_rbtnCorrectionFPNEnable);
			this.m_ribbonGroupCorrection.Name = "m_ribbonGroupCorrection";
			this.m_ribbonGroupCorrection.ShowCaptionButton = false;
			this.m_ribbonGroupCorrection.Text = "%CORRECTION%";
			// 
			// m_ribbonGroupAnalysis
			// 
			this.m_ribbonGroupAnalysis.AllowMinimize = false;
			this.m_ribbonGroupAnalysis.ItemLinks.Add(this.m_rbtnHistogram);
			this.m_ribbonGroupAnalysis.Name = "m_ribbonGroupAnalysis";
			this.m_ribbonGroupAnalysis.Text = "%ANALYSIS%";
			// 
			// m_reditSequenceAvailableEdit
			// 
			this.m_reditSequenceAvailableEdit.Name = "m_reditSequenceAvailableEdit";
			// 
			// m_toolStripStatusPixelInformation
			// 
			this.m_toolStripStatusPixelInformation.Name = "m_toolStripStatusPixelInformation";
			this.m_toolStripStatusPixelInformation.Size = new System.Drawing.Size(56, 21);
			this.m_toolStripStatusPixelInformation.Text = "%PIXEL%";
			// 
			// m_dockManagerCamera
			// 
			this.m_dockManagerCamera.DockingOptions.FloatOnDblClick = false;
			this.m_dockManagerCamera.Form = this;
			this.m_dockManagerCamera.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.m_dockPanelLeft,
            this.m_dockPanelRight});
			this.m_dockManagerCamera.TopZIndexControls.AddRange(new string[] {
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
			// m_dockPanelLeft
			// 
			this.m_dockPanelLeft.Appearance.BackColor = System.Drawing.Color.FromArgb( 235, 236, 239 );
			this.m_dockPanelLeft.Appearance.Options.UseBackColor = true;
			this.m_dockPanelLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
			this.m_dockPanelLeft.ID = new System.Guid("001c25db-355f-4b96-80aa-4a3d0a020913");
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
			this.m_dockPanelLeft.OriginalSize = new System.Drawing.Size(337, 200);
			this.m_dockPanelLeft.Size = new System.Drawing.Size(337, 443);
			// 
			// m_dockPanelRight
			// 
			this.m_dockPanelRight.Controls.Add(this.dockPanel1_Container);
			this.m_dockPanelRight.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
			this.m_dockPanelRight.FloatSize = new System.Drawing.Size(280, 600);
			this.m_dockPanelRight.ID = new System.Guid("a83ebe35-b511-4470-ad05-462d8f9db930");
			this.m_dockPanelRight.Location = new System.Drawing.Point(1511, 117);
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
			this.m_dockPanelRight.OriginalSize = new System.Drawing.Size(189, 200);
			this.m_dockPanelRight.Size = new System.Drawing.Size(189, 443);
			this.m_dockPanelRight.Text = "%ANALYSIS%";
			// 
			// dockPanel1_Container
			// 
			this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			this.dockPanel1_Container.Size = new System.Drawing.Size(181, 416);
			this.dockPanel1_Container.TabIndex = 0;
			// 
			// m_threadRecord
			// 
			this.m_threadRecord.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadRecord_DoWork);
			this.m_threadRecord.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadRecord_RunWorkerCompleted);
			// 
			// m_statusBarCamera
			// 
			this.m_statusBarCamera.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripStatusInformation,
            this.m_toolStripStatusPixelInformation,
            this.m_toolStripFramerateLabel,
            this.m_toolStripFramerateValue,
            this.m_toolStripSpacer,
            this.m_toolStripZoomLabel,
            this.m_toolStripZoom,
            this.m_toolStripRotationLabel,
            this.m_toolStripRotation});
			this.m_statusBarCamera.Location = new System.Drawing.Point( 0, 560 );
			this.m_statusBarCamera.Name = "m_statusBarCamera";
			this.m_statusBarCamera.Size = new System.Drawing.Size( 1700, 26 );
			this.m_statusBarCamera.TabIndex = 2;
			// 
			// m_toolStripStatusInformation
			// 
			this.m_toolStripStatusInformation.BackColor = System.Drawing.SystemColors.Control;
			this.m_toolStripStatusInformation.Font = new System.Drawing.Font( "Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_toolStripStatusInformation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_toolStripStatusInformation.Name = "m_toolStripStatusInformation";
			this.m_toolStripStatusInformation.Size = new System.Drawing.Size(150, 21);
			this.m_toolStripStatusInformation.Text = "%INFORMATION%";
			// 
			// m_toolStripFramerateLabel
			// 
			this.m_toolStripFramerateLabel.Name = "m_toolStripFramerateLabel";
			this.m_toolStripFramerateLabel.Size = new System.Drawing.Size(84, 21);
			this.m_toolStripFramerateLabel.Text = "%FPS_LABEL%";
			// 
			// m_toolStripFramerateValue
			// 
			this.m_toolStripFramerateValue.Name = "m_toolStripFramerateValue";
			this.m_toolStripFramerateValue.Size = new System.Drawing.Size(85, 21);
			this.m_toolStripFramerateValue.Text = "%FPS_VALUE%";
			// 
			// m_toolStripSpacer
			// 
			this.m_toolStripSpacer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.m_toolStripSpacer.Name = "m_toolStripSpacer";
			this.m_toolStripSpacer.Size = new System.Drawing.Size(944, 21);
			this.m_toolStripSpacer.Spring = true;
			// 
			// m_toolStripZoomLabel
			// 
			this.m_toolStripZoomLabel.Name = "m_toolStripZoomLabel";
			this.m_toolStripZoomLabel.Size = new System.Drawing.Size(63, 21);
			this.m_toolStripZoomLabel.Text = "%ZOOM%";
			// 
			// m_toolStripZoom
			// 
			this.m_toolStripZoom.Name = "m_toolStripZoom";
			this.m_toolStripZoom.Size = new System.Drawing.Size(102, 21);
			this.m_toolStripZoom.Text = "%ZOOM_VALUE%";
			// 
			// m_toolStripRotationLabel
			// 
			this.m_toolStripRotationLabel.Name = "m_toolStripRotationLabel";
			this.m_toolStripRotationLabel.Size = new System.Drawing.Size(81, 21);
			this.m_toolStripRotationLabel.Text = "%ROTATION%";
			// 
			// m_toolStripRotation
			// 
			this.m_toolStripRotation.Name = "m_toolStripRotation";
			this.m_toolStripRotation.Size = new System.Drawing.Size(120, 21);
			this.m_toolStripRotation.Text = "%ROTATION_VALUE%";
			// 
			// m_threadReadImageViewSSD
			// 
			this.m_threadReadImageViewSSD.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadReadImageViewSSD_DoWork);
			this.m_threadReadImageViewSSD.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadReadImageViewSSD_RunWorkerCompleted);
			// 
			// m_timerThumbnailsRefresh
			// 
			this.m_timerThumbnailsRefresh.Interval = 1000;
			this.m_timerThumbnailsRefresh.Tick += new System.EventHandler(this.m_timerThumbnailsRefresh_Tick);
			// 
			// m_threadPlayBack
			// 
			this.m_threadPlayBack.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadPlayBack_DoWork);
			this.m_threadPlayBack.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadPlayBack_RunWorkerCompleted);
			// 
			// m_threadReadImageViewMemory
			// 
			this.m_threadReadImageViewMemory.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadReadImageViewMemory_DoWork);
			this.m_threadReadImageViewMemory.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadReadImageViewMemory_RunWorkerCompleted);
			// 
			// m_threadReadImageViewLive
			// 
			this.m_threadReadImageViewLive.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadReadImageViewLive_DoWork);
			this.m_threadReadImageViewLive.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadReadImageViewLive_RunWorkerCompleted);
			// 
			// m_threadCreateThumbnails
			// 
			this.m_threadCreateThumbnails.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadCreateThumbnails_DoWork);
			this.m_threadCreateThumbnails.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadCreateThumbnails_RunWorkerCompleted);
			// 
			// m_threadCreateThumbnailsSSD
			// 
			this.m_threadCreateThumbnailsSSD.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadCreateThumbnailsSSD_DoWork);
			this.m_threadCreateThumbnailsSSD.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadCreateThumbnailsSSD_RunWorkerCompleted);
			// 
			// m_radialMenu
			// 
			this.m_radialMenu.Glyph = ((System.Drawing.Image)(resources.GetObject("m_radialMenu.Glyph")));
			this.m_radialMenu.InnerRadius = 0;
			this.m_radialMenu.ItemLinks.Add(this.m_rmenuImageRotateLeft);
			this.m_radialMenu.ItemLinks.Add(this.m_rmenuImageRotateRight);
			this.m_radialMenu.ItemLinks.Add(this.m_rmenuImageMirror);
			this.m_radialMenu.ItemLinks.Add(this.m_rbtnZoomOrigin);
			this.m_radialMenu.ItemLinks.Add(this.m_rbtnZoomOut);
			this.m_radialMenu.ItemLinks.Add(this.m_rbtnZoomIn);
			this.m_radialMenu.ItemLinks.Add(this.m_rbtnZoomFit);
			this.m_radialMenu.MenuColor = System.Drawing.SystemColors.Highlight;
			this.m_radialMenu.Name = "m_radialMenu";
			this.m_radialMenu.Ribbon = this.m_ribbonCamera;
			// 
			// ui_camera
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.AutoSize = false;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1700, 586);
			this.Controls.Add( this.m_dockPanelLeft );
			this.Controls.Add( this.m_dockPanelRight );
			this.Controls.Add( this.m_statusBarCamera );
			this.Controls.Add( this.m_ribbonCamera );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ui_camera";
			this.Text = "ui_camera";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ui_camera_FormClosing);
			this.Resize += new System.EventHandler( this.ui_camera_Resize );
			((System.ComponentModel.ISupportInitialize)(this.m_ribbonCamera)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_imageCollectionMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rcbeditPlaybackSpeed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_rcbeditSequenceSelected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_reditSequenceAvailableEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dockManagerCamera)).EndInit();
			this.m_dockPanelRight.ResumeLayout(false);
			this.m_statusBarCamera.ResumeLayout(false);
			this.m_statusBarCamera.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_radialMenu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
