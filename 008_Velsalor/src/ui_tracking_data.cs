/*
 * A borderless WinForms form that shows each tracking data view of a footage as its own tab, using
 * DevExpress dock panels hosted as documents of a tabbed view. The constructor builds one tab per
 * view already in the footage. Each tab is a ui_tracking_data_view child form whose add and delete
 * events come back here to change both the footage's list of views and the tabs. The public update
 * methods move onto the UI thread and then pass the call to every tab in m_list_data_view_tabs.
 * m_image_no keeps the last image number so tabs created later start on it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Docking2010;

namespace Velsalor
{
	public class ui_tracking_data : System.Windows.Forms.Form
	{
		//! The docking manager of the view
		private DevExpress.XtraBars.Docking.DockManager m_dockManagerView;
		/// <summary>
		/// Hosts m_tabbedView; its container control is this form.
		/// </summary>
		private DevExpress.XtraBars.Docking2010.DocumentManager m_documentManagerView;
		/// <summary>
		/// Each tab's document wraps the FloatForm of the dock panel made for it in
		/// CreateTrackingDataViewTab.
		/// </summary>
		private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView m_tabbedView;

		//! The footage
		private Project.Footage m_footage;

		//! The image shown, as last given to SetImageNumber; a new tab starts with it
		private int m_image_no;

		//! List with the data view tabs
		private readonly System.Collections.Generic.List< ui_tracking_data_view > m_list_data_view_tabs;

		/// <summary>
		/// InititalizeControls reads footage straight away, so it must be non-null for construction
		/// to succeed.
		/// </summary>
		public ui_tracking_data( Project.Footage footage )
		{
			m_footage = footage;
			// The list is created before the controls, so it exists even if InitializeComponent or
			// InititalizeControls throws.
			m_list_data_view_tabs = new System.Collections.Generic.List< ui_tracking_data_view >();

			try
			{
				InitializeComponent();

				InititalizeControls();
			}
			catch
			{
				base.Dispose(true);
				// A bare throw rethrows the original exception with its stack trace kept.
				throw;
			}
		}

		/// <summary>
		/// Called only from Dispose(true). It pops tabs from the end and drops each from the list
		/// before disposing it, so the list never holds a disposed tab. It then disposes the
		/// container that owns the dock manager, document manager and tabbed view.
		/// </summary>
		private void ReleaseResources()
		{
			// Dispose of all data view tabs
			if ( m_list_data_view_tabs.Count > 0 )
			{
				while ( m_list_data_view_tabs.Count > 0 )
				{
					ui_tracking_data_view tabs = m_list_data_view_tabs[ m_list_data_view_tabs.Count - 1 ];
					m_list_data_view_tabs.RemoveAt( m_list_data_view_tabs.Count - 1 );
					if ( tabs != null )
					{
						tabs.Dispose();
					}
				}
			}

			components?.Dispose();
		}

		//! Eventhandler method to add a new tab with new tracking data views
		private void OnAddTrackingDataView( object sender )
		{
			// With no tracking objects the request is ignored and no view or tab is added.
			if ( m_footage != null && m_footage.GetNumberOfTrackingObjects() > 0 )
			{
				//! The new tab gets the index of the last element in the array m_list_data_view_tabs
				int id = m_footage.GetNumberOfTrackingDataViews();

				Tracking.TrackingDataView tracking_data_view = new Tracking.TrackingDataView();

				//! Setup the default values for a new tracking data view
				for ( int i = 0; i < m_footage.GetNumberOfTrackingObjects(); ++i )
				{
					Tracking.TrackingObject object_ = m_footage.GetTrackingObject( i );

					Tracking.TrackingDataOptions options = null;

					// Only markers and angles get options, so other object types are skipped and
					// the view can hold fewer entries than there are objects.
					switch( object_.Type )
					{
						case Tracking.Type.TrackingMarker:
							options = new Tracking.TrackingDataOptionsMarker( object_.Guid );
							break;
						case Tracking.Type.Angle:
							options = new Tracking.TrackingDataOptionsAngle( object_.Guid );
							break;
					}
					if ( options != null )
					{
						tracking_data_view.Add( options );
					}
				}
				// The view must be in the footage before the tab is built, because
				// CreateTrackingDataViewTab looks it up with TrackingDataViews()[id]. For example,
				// with two views already present, id is 2 and the new tab shows "... 3".
				m_footage.AddTrackingDataView( tracking_data_view );

				AddTrackingDataTab( id );
			}
		}

		//! Eventhandler method to delete a tab with tracking data views
		private void OnDeleteTrackingDataView( object sender )
		{
			//! Determine widget which calls this event
			DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document = ( DevExpress.XtraBars.Docking2010.Views.Tabbed.Document )m_tabbedView.ActiveDocument;

			//! Index of the selected tab
			int id = document.Parent.Items.IndexOf( document );

			// The sender is the tab whose delete was requested. The index above comes from the
			// active document, read before anything is removed.
			ui_tracking_data_view tracking_data_view = ( ui_tracking_data_view )sender;
			RemoveFromTabbedView( tracking_data_view );
			m_list_data_view_tabs.Remove( tracking_data_view );

			// The footage loses the view only after its tab is gone from both the tabbed view and
			// the list.
			m_footage.DeleteTrackingDataView( tracking_data_view.TrackingDataView() );

			//! Activate a tab
			if ( id > 0 )
				--id;				

			// Select this tabpage
			DevExpress.XtraBars.Docking2010.Views.Tabbed.Document tab_page = ( DevExpress.XtraBars.Docking2010.Views.Tabbed.Document )m_tabbedView.Documents[ id ];
			// Selects the tab before the removed one, or index 0 when the first was removed. With
			// three tabs and index 2 deleted, index 1 is selected.
			m_tabbedView.Controller.Select( tab_page );
		}

		private void CreateTrackingDataViewTab( int id )
		{
			// Tab titles are one-based. With the text "Tracking Data View", id 0 gives "Tracking
			// Data View 1".
			string s = Resource.Localization.GetString( "RSTR_UI_TRACKING_DATA_TAB_TITLE", "Tracking Data View" ) + " " + ( id + 1 );

			// The panel starts floating and is then locked down so that it can only live as a
			// tabbed document, with no floating, docking to a side, closing or maximizing.
			DevExpress.XtraBars.Docking.DockPanel panel = m_dockManagerView.AddPanel( DevExpress.XtraBars.Docking.DockingStyle.Float );
			panel.DockAsMdiDocument( false );
			panel.Text = s;
			panel.Options.AllowDockAsTabbedDocument = true;
			panel.Options.AllowDockBottom = false;
			panel.Options.AllowDockLeft = false;
			panel.Options.AllowDockFill = false;
			panel.Options.AllowDockRight = false;
			panel.Options.AllowDockTop = false;
			panel.Options.AllowFloating = false;
			panel.Options.FloatOnDblClick = false;
			panel.Options.ShowCloseButton = false;
			panel.Options.ShowMaximizeButton = false;
			panel.DockedAsTabbedDocument = true;

			// id must be a valid index into the footage's views. Tab order follows this index when
			// the tabs are built by InititalizeControls.
			Tracking.TrackingDataView tracking_data_view = m_footage.TrackingDataViews()[ id ];

			ui_tracking_data_view ui_data_view = new ui_tracking_data_view(
				( int ) m_footage.NumberOfImages(),
				m_footage.TrackingObjects(),
				tracking_data_view,
				m_footage.TimemarkerReference() );

			//! Disable the delete button of the first tracking data view
			bool enable_delete = ( ( id != 0 ) == true ) ? ( true ) : ( false );
			// Only the tab built with id 0 has its delete action disabled.
			ui_data_view.EnableDelete( enable_delete );
			ui_data_view.AddTrackingDataView += OnAddTrackingDataView;
			ui_data_view.DeleteTrackingDataView += OnDeleteTrackingDataView;
			// A new tab starts on the image the other tabs currently show.
			ui_data_view.SetImageNumber( m_image_no );

			//! Add to the list of ui_tracking_data_view objects
			m_list_data_view_tabs.Add( ui_data_view );

			// A Form must stop being top-level before it can be added to another control's
			// Controls collection. WinForms throws otherwise.
			ui_data_view.TopLevel = false;
			ui_data_view.Dock = System.Windows.Forms.DockStyle.Fill;
			ui_data_view.Parent = this;

			//! This is the Origin
			panel.Controls.Add( ui_data_view );

			panel.Tabbed = false;
			// The panel's float form becomes the document. RemoveFromTabbedView later removes the
			// document by that same FloatForm.
			DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document = ( DevExpress.XtraBars.Docking2010.Views.Tabbed.Document )m_tabbedView.AddDocument( panel.FloatForm );
			m_tabbedView.Controller.Dock( document );

			ui_data_view.Show();

			Module1.SleepWithEvents( 50 );
		}

		/// <summary>
		/// Builds tabs in view order, so each tab's position matches its view's index in the
		/// footage.
		/// </summary>
		private void InititalizeControls()
		{
			for (int i = 0; i < m_footage.GetNumberOfTrackingDataViews(); ++i)
			{
				CreateTrackingDataViewTab(i);
			}
		}

		/// <summary>
		/// Searches two levels below every panel, because the form sits inside a control that the
		/// panel holds. On the first match it removes the document and the panel, then disposes the
		/// panel and the intermediate control but not the form itself. The found flag ends all
		/// three loops. If there is no match, nothing changes.
		/// </summary>
		private void RemoveFromTabbedView( DevExpress.XtraBars.Docking.DockManager dock_manager, TabbedView tabbed_view, Control form_to_remove )
		{
			bool found = false;
			// For each Docking panel
			for ( int k = 0; k < dock_manager.Panels.Count; ++k )
			{
				if ( found )
				{
					break;
				}

				DevExpress.XtraBars.Docking.DockPanel panel1 = dock_manager.Panels[ k ];
				// For each control in this Docking panel
				for ( int l = 0; l < panel1.Controls.Count; ++l )
				{
					if ( found )
					{
						break;
					}

					Control control_1 = panel1.Controls[ l ];
					for ( int m = 0; m < control_1.Controls.Count; ++m )
					{
						if ( found )
						{
							break;
						}

						Control control_2 = control_1.Controls[ m ];
						if ( form_to_remove == control_2 )
						{
							tabbed_view.RemoveDocument( panel1.FloatForm );
							control_1.Controls.Remove( control_2 );
							panel1.Controls.Remove( control_1 );
							dock_manager.RemovePanel( panel1 );
							if ( panel1 != null )
							{
								panel1.Dispose();
							}
							if ( control_1 != null )
							{
								control_1.Dispose();
							}

							found = true;
							break;
						}
					}
				}
			}
		}

		private void RemoveFromTabbedView( Control form_to_remove )
		{
			RemoveFromTabbedView( m_dockManagerView, m_tabbedView, form_to_remove );
		}

		//! Update all tracking objects
		public void Actualize()
		{
			// BeginInvoke queues the call on the UI thread and returns without waiting.
			if ( InvokeRequired )
			{
				ActualizeDelegate method = new ActualizeDelegate( Actualize );
				BeginInvoke( method );
			}
			else
			{
				for ( int i = 0; i < m_list_data_view_tabs.Count; ++i )
				{
					m_list_data_view_tabs[ i ].Actualize();
				}
			}
		}

		//! Build the tabs anew from the footage's tracking data, as opening the footage does
		public void Rebuild()
		{
			// Each tab is taken from the front, removed from the tabbed view and disposed, so no
			// stale document remains before InititalizeControls rebuilds from the footage.
			while ( m_list_data_view_tabs.Count > 0 )
			{
				ui_tracking_data_view tabs = m_list_data_view_tabs[ 0 ];
				RemoveFromTabbedView( tabs );
				m_list_data_view_tabs.RemoveAt( 0 );
				tabs.Dispose();
			}
			InititalizeControls();
		}

		//! Add new tab with new tracking data views
		public void AddTrackingDataTab( int id )
		{
			// Queued with BeginInvoke, so a caller on another thread returns before the tab
			// exists.
			if ( this.InvokeRequired )
			{
				AddTrackingDataTabDelegate method = new AddTrackingDataTabDelegate( AddTrackingDataTab );
				BeginInvoke( method, id );
			}
			else
			{
				CreateTrackingDataViewTab( id );
			}
		}

		//! Update all tracking objects
		public void UpdateListBoxTrackingObjects( Tracking.TrackingObject tracking_object )
		{
			if ( InvokeRequired )
			{
				UpdateListBoxTrackingObjectsDelegate method = new UpdateListBoxTrackingObjectsDelegate( UpdateListBoxTrackingObjects );
				BeginInvoke( method, tracking_object );
			}
			else
			{
				for ( int i = 0; i < m_list_data_view_tabs.Count; ++i )
				{
					m_list_data_view_tabs[ i ].UpdateListBoxTrackingObjects( tracking_object );
				}
			}
		}

		public void SetImageNumber( int image_no )
		{
			if ( InvokeRequired )
			{
				SetImageNumberDelegate method = new SetImageNumberDelegate( SetImageNumber );
				// Invoke blocks the calling thread until the UI thread has run this, unlike the
				// BeginInvoke used by Actualize.
				Invoke( method, image_no );
			}
			else
			{
				// Stored before forwarding, so tabs created later also begin on this image.
				m_image_no = image_no;
				for ( int i = 0; i < m_list_data_view_tabs.Count; ++i )
				{
					m_list_data_view_tabs[ i ].SetImageNumber( image_no );
				}
			}
		}

		//! Add a new point to a existing chart in ui_tracking_data
		public void AddPointToChart( int image_no )
		{
			if ( InvokeRequired )
			{
				AddPointToChartDelegate method = new AddPointToChartDelegate( AddPointToChart );
				// Blocks like SetImageNumber, so the point is already added in every tab when the
				// call returns.
				Invoke( method, image_no );
			}
			else
			{
				for ( int i = 0; i < m_list_data_view_tabs.Count; ++i )
				{
					m_list_data_view_tabs[ i ].AddPointToChart( image_no );
				}
			}
		}

		//! Delete all charts
		public void DeleteCharts()
		{
			if ( InvokeRequired )
			{
				DeleteChartsDelegate method = new DeleteChartsDelegate( DeleteCharts );
				// Clears the charts in every tab but leaves the tabs themselves in place.
				Invoke( method );
			}
			else
			{
				for ( int i = 0; i < m_list_data_view_tabs.Count; ++i )
				{
					m_list_data_view_tabs[ i ].DeleteCharts();
				}
			}
		}

		//! Refresh a chart
		public void RefreshChart( Tracking.TrackingObject tracking_object )
		{
			if ( InvokeRequired )
			{
				RefreshChartDelegate method = new RefreshChartDelegate( RefreshChart );
				// Every tab receives the object and handles it itself.
				Invoke( method, tracking_object );
			}
			else
			{
				for ( int i = 0; i < m_list_data_view_tabs.Count; ++i )
				{
					m_list_data_view_tabs[ i ].RefreshChart( tracking_object );
				}
			}
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_dockManagerView = new DevExpress.XtraBars.Docking.DockManager( this.components );
			this.m_documentManagerView = new DevExpress.XtraBars.Docking2010.DocumentManager( this.components );
			this.m_tabbedView = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView( this.components );
			((System.ComponentModel.ISupportInitialize)(this.m_dockManagerView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_documentManagerView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_tabbedView)).BeginInit();
			this.SuspendLayout();
			// 
			// m_dockManagerView
			// 
			this.m_dockManagerView.Form = this;
			this.m_dockManagerView.TopZIndexControls.AddRange(new string[] {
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
			// m_documentManagerView
			// 
			this.m_documentManagerView.ContainerControl = this;
			this.m_documentManagerView.View = this.m_tabbedView;
			this.m_documentManagerView.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.m_tabbedView});
			// 
			// ui_tracking_data
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1136, 259);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ui_tracking_data";
			this.Shown += new System.EventHandler(this.ui_tracking_data_Shown);
			this.VisibleChanged += new System.EventHandler(this.ui_tracking_data_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.m_dockManagerView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_documentManagerView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_tabbedView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		//! Delegate to add a new point to the chart
		private delegate void AddPointToChartDelegate( int image_no );
		/// <summary>
		/// Each delegate matches the signature of the method that re-posts itself through it to the
		/// UI thread.
		/// </summary>
		private delegate void AddTrackingDataTabDelegate( int id );
		private delegate void ActualizeDelegate();
		private delegate void DeleteChartsDelegate();
		private delegate void RefreshChartDelegate( Tracking.TrackingObject tracking_object );
		private delegate void SetImageNumberDelegate( int image_no );
		private delegate void UpdateListBoxTrackingObjectsDelegate( Tracking.TrackingObject tracking_object );

		private void ui_tracking_data_Shown( object sender, EventArgs e )
		{
			if ( m_tabbedView?.Documents != null && m_tabbedView?.Documents.Count > 0 )
			{
				// When the form is first shown, the first tab is made active.
				m_tabbedView.Controller.Activate( m_tabbedView.Documents[ 0 ] );
			}
		}

		private void ui_tracking_data_VisibleChanged( object sender , EventArgs e )
		{
			if ( m_tabbedView?.Documents != null && m_tabbedView?.Documents.Count > 0 )
			{
				// Re-activates the current active document whenever visibility changes, as long as
				// any tab exists.
				m_tabbedView.Controller.Activate( m_tabbedView.ActiveDocument );
			}
		}

		/// <summary>
		/// On .NET Framework, this attribute lets the method handle corrupted-state exceptions
		/// raised while disposing.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool disposing )
		{
			if ( disposing )
			{
				try
				{
					// Tabs and components are released only on explicit disposal. The finalizer
					// path goes straight to the base.
					ReleaseResources();
				}
				finally
				{
					// Run in finally, so the base form is disposed even if ReleaseResources
					// throws.
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose( disposing );
			}
		}
	}
}
