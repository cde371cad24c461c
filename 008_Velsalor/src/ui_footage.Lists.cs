/*
 * Localizes and prepares the footage window: fixed captions for the ribbon, dock panels, toolbars,
 * context menus and status bar, a fixed list of playback speeds, and which tracking controls are
 * shown. It also keeps three dock-panel lists (overlays, measurements, tracking objects) in step
 * with the collections held by m_footage. Each add-overlay method opens a modal dialog. On OK it
 * builds an overlay from the dialog's values, stores it in m_footage, adds it to the checked list
 * if that panel is open, and asks the image view to Actualize. The delete methods act on m_footage
 * directly; deleting a tracking object first removes its links and data. InitializeControls needs
 * m_footage assigned before it runs.
 */
#pragma warning disable 108

using System;
using System.Text;

using System.Drawing;
using WinDrawing = System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Forms = System.Windows.Forms;

using Velsalor.SI;

using Velsalor.DotNet.WinForm;
using Velsalor.ImageDraw;
using Velsalor.ImageProcessing;

using Velsalor.Logging;
using Velsalor.VideoInspector.UI;

using Velsalor.Measurement;	
using Velsalor.Project;
using Velsalor.Tracking;

using Documents = DevExpress.XtraBars.Docking2010.Views.Widget.Documents;
using DevExpress.XtraBars.Docking2010.Views.Widget;
using System.Collections.Generic;


namespace Velsalor
{
	/// <summary>
	/// Summary description for ui_footage.
	/// </summary>	
	public partial class ui_footage : Form
	{
            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void InitializeControls()
		{
			// m_footage is dereferenced here without a null check, so it must already be set when
			// InitializeControls runs.
			LogMessageDebug("Initialize controls for footage '" + m_footage.Name() + "'.");

            // The wait cursor is set on the form while captions, the speed list and the three
            // panels are filled in below.
            Cursor = Cursors.WaitCursor;

			// Disable footage ribbon
			//
            m_ribbonFootage.Enabled = false;

			// Page headers are always shown for the footage ribbon, whatever the ribbon's default
			// mode.
			m_ribbonFootage.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;

			// Ribbon groups must not be minimized.
			//
			m_ribbonFootagePlayBack.AllowMinimize	= false;			
			m_ribbonFootageImage.AllowMinimize		= false;			
			m_ribbonFootageZoom.AllowMinimize		= false;
			m_ribbonFootageOverlay.AllowMinimize	= false;
			m_ribbonGroupMeasurement.AllowMinimize  = false;
			m_ribbonGroupTracking.AllowMinimize     = false;
			m_ribbonFootageExport.AllowMinimize		= false;
			m_ribbonGroupAnalysis.AllowMinimize     = false;

			// Ribbon Playback
			//
			m_ribbonFootagePlayBack.Text				= Velsalor.Resource.Localization.GetString( "RSTR_PLAYBACK" , 
				"Playback" );
			// Each GetString call pairs a resource key with English text for the same caption; the
			// pattern repeats for every ribbon, panel and toolbar item below.
			m_rbtnFootageSkipToBegin.Caption			= Velsalor.Resource.Localization.GetString("RSTR_FIRST" , 
				"First" );
			m_rbtnFootagePrevImage.Caption				= Velsalor.Resource.Localization.GetString("RSTR_PREVIOUS", 
				"Previous" );
			m_rbtnFootageReverse.Caption				= Velsalor.Resource.Localization.GetString("RSTR_REVERSE" , 
				"Reverse" );
			m_rbtnFootageStop.Caption					= Velsalor.Resource.Localization.GetString("RSTR_STOP" , 
				"Stop" );
			m_rbtnFootagePlay.Caption					= Velsalor.Resource.Localization.GetString("RSTR_PLAY" , 
				"Play" );
			m_rbtnFootageNextImage.Caption				= Velsalor.Resource.Localization.GetString("RSTR_NEXT", 
				"Next" );
			m_rbtnFootageSkipToEnd.Caption				= Velsalor.Resource.Localization.GetString("RSTR_LAST" , 
				"Last" );
			m_reditFootageSpeed.Caption					= Velsalor.Resource.Localization.GetString("RSTR_SPEED" , 
				"Speed" );

			// The two placeholder items get ten spaces instead of a localized string, so they take
			// up room but show no readable text.
			m_placeholder01.Caption						= "          " ; // empty placeholder application items
			m_placeholder02.Caption						= "          " ; // empty placeholder application items


			// Ribbon Zoom
			//
			m_ribbonFootageZoom.Text					= Velsalor.Resource.Localization.GetString("RSTR_ZOOM" , 
				"Zoom" );
			// "100%" is the English text for the origin zoom button, alongside Fit, In and Out.
			m_rbtnFootageZoomIn.Caption					= Velsalor.Resource.Localization.GetString("RSTR_ZOOM_IN" , 
				"In" );
			m_rbtnFootageZoomOut.Caption				= Velsalor.Resource.Localization.GetString("RSTR_ZOOM_OUT" , 
				"Out" );
			m_rbtnFootageZoomOrigin.Caption				= Velsalor.Resource.Localization.GetString("RSTR_ZOOM_ORIGIN" , 
				"100%" );
			m_rbtnFootageZoomFit.Caption				= Velsalor.Resource.Localization.GetString("RSTR_ZOOM_FIT" , 
				"Fit" );

			// Ribbon Overlay
			//
			m_ribbonFootageOverlay.Text					= Velsalor.Resource.Localization.GetString("RSTR_OVERLAY" , 
				"Overlay" );
			// The ribbon's Overlays toggle is later read by ShowOverlayList through its Down state
			// to decide whether the overlay panel is shown.
			m_rbtnOverlayShowList.Caption				= Velsalor.Resource.Localization.GetString("RSTR_OVERLAYS" , 
				"Overlays" );
			m_rlistOverlayAdd.Caption					= Velsalor.Resource.Localization.GetString("RSTR_OVERLAY_ADD" , 
				"Add" );
			m_rbtnOverlayAddText.Caption				= Velsalor.Resource.Localization.GetString("RSTR_OVERLAY_ADD_TEXT" , 
				"Text" );
			m_rbtnOverlayAddLogo.Caption				= Velsalor.Resource.Localization.GetString("RSTR_OVERLAY_ADD_LOGO" , 
				"Logo" );
			m_rbtnOverlayAddInfo.Caption				= Velsalor.Resource.Localization.GetString("RSTR_OVERLAY_ADD_INFO" , 
				"Info" );

			// Overlay Panel
			m_dockPanelOverlays.Text					= Velsalor.Resource.Localization.GetString("RSTR_OVERLAYS" , 
				"Overlays" );

			// The overlay panel's toolbar buttons reuse the ribbon's resource keys, so panel and
			// ribbon show the same Text, Logo and Info captions.
			m_tsbtnOverlayAddText.Text					= Velsalor.Resource.Localization.GetString("RSTR_OVERLAY_ADD_TEXT" , 
				"Text" ); 
			m_tsbtnOverlayAddLogo.Text					= Velsalor.Resource.Localization.GetString("RSTR_OVERLAY_ADD_LOGO" , 
				"Logo" ); 
			m_tsbtnOverlayAddInfo.Text					= Velsalor.Resource.Localization.GetString("RSTR_OVERLAY_ADD_INFO" , 
				"Info" ); 

			//------
			m_tsbtnAddOverlay.ToolTipText				= Velsalor.Resource.Localization.GetString("RSTR_TOOLBAR_OVERLAY_ADD_TOOLTIP" , 
				"" );
			// The overlay and measurement toolbar tooltips pass an empty string as their English
			// text, unlike the tracking-object tooltips further down, which pass full phrases.
			m_tsbtnDelOverlay.ToolTipText				= Velsalor.Resource.Localization.GetString("RSTR_TOOLBAR_OVERLAY_DEL_TOOLTIP" , 
				"" );
			m_tsbtnEditOverlay.ToolTipText				= Velsalor.Resource.Localization.GetString("RSTR_TOOLBAR_OVERLAY_EDIT_TOOLTIP"	,
				"" );

			// Measurement Panel
			m_dockPanelMeasurements.Text				= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_MEASUREMENTS" , 
				"Measurements" ); 

			m_tsbtnMeasurementAddReference.Text			= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_MEASUREMENTS_ADD_REFERNCE" , 
				"Reference" ); 
			m_tsbtnMeasurementAddDistance.Text			= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_MEASUREMENTS_ADD_DISTANCE" , 
				"Distance" ); 
			m_tsbtnMeasurementAddAngle.Text				= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_MEASUREMENTS_ADD_ANGLE" , 
				"Angle" ); 
			m_tsbtnMeasurementAddVelocity.Text			= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_MEASUREMENTS_ADD_VELOCITY" , 
				"Velocity" ); 

			//------
			m_tsbtnAddMeasurement.ToolTipText			= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_MEASUREMENTS_TOOLBAR_OVERLAY_ADD_TOOLTIP" , 
				"" );
			m_tsbtnDelMeasurement.ToolTipText			= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_MEASUREMENTS_TOOLBAR_OVERLAY_DEL_TOOLTIP" , 
				"" );
			m_tsbtnEditMeasurement.ToolTipText			= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_MEASUREMENTS_TOOLBAR_OVERLAY_EDIT_TOOLTIP", 
				"" );

			// Ribbon Image
			//
			m_ribbonFootageImage.Text					= Velsalor.Resource.Localization.GetString("RSTR_IMAGE" , 
				"Image" );
			m_rmenuImageRotateRight.Caption				= Velsalor.Resource.Localization.GetString("RSTR_ROTATE_RIGHT" , 
				"Rotate Right" );
			// Rotate Right and Rotate Left each have four sub-buttons for 0, 90, 180 and 270
			// degrees, each with its own resource key.
			m_rbtnImageRotateRight_0.Caption			= Velsalor.Resource.Localization.GetString("RSTR_ROTATE_RIGHT_0" , 
				"0°"); 
			m_rbtnImageRotateRight_90.Caption			= Velsalor.Resource.Localization.GetString("RSTR_ROTATE_RIGHT_90" , 
				"90°"); 
			m_rbtnImageRotateRight_180.Caption  		= Velsalor.Resource.Localization.GetString("RSTR_ROTATE_RIGHT_180" , 
				"180°"); 
			m_rbtnImageRotateRight_270.Caption			= Velsalor.Resource.Localization.GetString("RSTR_ROTATE_RIGHT_270" , 
				"270°"); 
			m_rmenuImageRotateLeft.Caption				= Velsalor.Resource.Localization.GetString("RSTR_ROTATE_LEFT" , 
				"Rotate Left"); 
			m_rbtnImageRotateLeft_0.Caption				= Velsalor.Resource.Localization.GetString("RSTR_ROTATE_LEFT_0" , 
				"0°"); 
			m_rbtnImageRotateLeft_90.Caption		  	= Velsalor.Resource.Localization.GetString("RSTR_ROTATE_LEFT_90" , 
				"90°"); 
			m_rbtnImageRotateLeft_180.Caption			= Velsalor.Resource.Localization.GetString("RSTR_ROTATE_LEFT_180" , 
				"180°"); 
			m_rbtnImageRotateLeft_270.Caption  			= Velsalor.Resource.Localization.GetString("RSTR_ROTATE_LEFT_270" , 
				"270°"); 
			m_rmenuImageMirror.Caption        			= Velsalor.Resource.Localization.GetString("RSTR_MIRROR" , 
				"Mirror"); 
			m_rbtnImageMirrorHorizontal.Caption			= Velsalor.Resource.Localization.GetString("RSTR_MIRROR_HORIZONTAL" , 
				"Horizontal"); 
			m_rbtnImageMirrorVertical.Caption			= Velsalor.Resource.Localization.GetString("RSTR_MIRROR_VERTICAL" , 
				"Vertical"); 
			m_rbtnImageProcessing.Caption				= Velsalor.Resource.Localization.GetString("RSTR_IMAGE_PROCESSING" , 
				"Processing"); 

			// Ribbon Export
			//
			m_ribbonFootageExport.Text					= Velsalor.Resource.Localization.GetString("RSTR_FOOTAGE_EXPORT" , 
				"Export" );
			m_rbtnFootageExportImage.Caption			= Velsalor.Resource.Localization.GetString("RSTR_FOOTAGE_EXPORT_IMAGE" , 
				"Image");
			m_rbtnFootageExportVideo.Caption      		= Velsalor.Resource.Localization.GetString("RSTR_FOOTAGE_EXPORT_VIDEO" , 
				"Video"); 
			// Set In and Set Out sit next to the video export button in the Export group.
			m_rbtnFootageExportVideoSetIn.Caption		= Velsalor.Resource.Localization.GetString("RSTR_SETIN" , 
				"Set In"); 
			m_rbtnFootageExportVideoSetOut.Caption		= Velsalor.Resource.Localization.GetString("RSTR_SETOUT" , 
				"Set Out"); 

			// Ribbon Analysis
			//
			m_ribbonGroupAnalysis.Text					= Velsalor.Resource.Localization.GetString("RSTR_ANALYSIS" , 
				"Analysis" ); 
			m_rbtnHistogram.Caption						= Velsalor.Resource.Localization.GetString("RSTR_ANALYSIS_HISTOGRAM" , 
				"Histogram" );
	
			// Ribbon Measurement
			//
			m_ribbonGroupMeasurement.Text				= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_RIBBONGROUP_MEASUREMENT" , 
				"Measurement" );
			// The Down state of this toggle is read by ShowMeasurementList to decide whether the
			// measurement panel is filled and shown.
			m_rbtnMeasurementsShowList.Caption			= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_RIBBONGROUP_MEASUREMENT_SHOW_LIST", 
				"Measurements" );
			m_rlistMeasuementAdd.Caption				= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_RIBBONGROUP_MEASUREMENT_ADD" , 
				"Add" );
			m_rbtnMeasurementAddReference.Caption		= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_RIBBONGROUP_MEASUREMENT_ADD_REFERENCE" , 
				"Reference" );
			m_rbtnMeasurementAddDistance.Caption		= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_RIBBONGROUP_MEASUREMENT_ADD_DISTANCE" , 
				"Distance" );
			m_rbtnMeasurementAddAngle.Caption			= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_RIBBONGROUP_MEASUREMENT_ADD_ANGLE" , 
				"Angle" );
			m_rbtnMeasurementAddVelocity.Caption		= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_RIBBONGROUP_MEASUREMENT_ADD_VELOCITY" , 
				"Velocity" );

			// Ribbon Tracking
			//
			m_ribbonGroupTracking.Text  				 = Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_RIBBONGROUP_TRACKING" , 
				"Tracking" );
			// The Objects button's Down state is later passed to ShowTrackingObjectsList when the
			// list is rebuilt after a deletion.
			m_rbtnTrackingObjects.Caption				 = Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_RIBBONGROUP_TRACKING_OBJECTS" , 
				"Objects" );
			m_rbtnTrackingActivate.Caption				 = Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_RIBBONGROUP_TRACKING_ACTIVATE" , 
				"Activate" );
			m_rbtnTrackingForward.Caption				 = Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_RIBBONGROUP_TRACKING_FORWARD" , 
				"Forward" );
			m_rbtnTrackingStop.Caption					 = Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_RIBBONGROUP_TRACKING_STOP" , 
				"Stop" );
			m_rbtnTrackingBackward.Caption				 = Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_RIBBONGROUP_TRACKING_BACKWARD" , 
				"Backward" );

			// Dock Panels
			//
			m_dockPanelLeft.Text						= Velsalor.Resource.Localization.GetString("RSTR_IMAGE_PROCESSING_TITEL" , 
				"Image Processing" );
			// The left dock panel carries the image-processing caption and the right one the
			// analysis caption.
			m_dockPanelRight.Text						= Velsalor.Resource.Localization.GetString("RSTR_ANALYSIS_CAPTION" , 
				"Analysis" );

			// Tracking Objects Panel
			m_dockPanelTrackingObjects.Text				= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_TRACKING_OBJECTS" , 
				"Tracking Objects" );

			m_tsbtnTrackingObjectAddMarker.Text			= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_TRACKING_OBJECTS_ADD_MARKER" , 
				"Marker" );
			m_tsbtnTrackingObjectAddAngle.Text			= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_TRACKING_OBJECTS_ADD_ANGLE" , 
				"Angle" );
			m_tsbtnTrackingObjectAddReference.Text		= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_TRACKING_OBJECTS_ADD_REFERENCE" , 
				"Reference" );
			//------
			m_tsbtnAddTrackingObject.ToolTipText		= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_TRACKING_OBJECTS_TOOLBAR_ADD_TOOLTIP", 
				"Add Tracking Object");
			m_tsbtnDelTrackingObject.ToolTipText		= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_TRACKING_OBJECTS_TOOLBAR_DEL_TOOLTIP" , 
				"Delete Tracking Object");
			m_tsbtnEditTrackingObject.ToolTipText		= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_TRACKING_OBJECTS_TOOLBAR_EDIT_TOOLTIP" , 
				"Edit Tracking Object");

			// Tracking Data Panel
			m_dockPanelTrackingData.Text				= Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_PANEL_TRACKING_DATA", 
				"Tracking Data");

			// StatusBar
			//
			m_toolStripStatusZoomLabel.Text				= Velsalor.Resource.Localization.GetString("RSTR_STATUS_BAR_ZOOM_LABEL" , 
				"Zoom" )+ ":";
			// Both status labels get a colon appended after the localized word, e.g. "Zoom:" and
			// "Rotation:".
			m_toolStripStatusRotationLabel.Text			= Velsalor.Resource.Localization.GetString("RSTR_STATUS_BAR_ROTATION_LABEL" , 
				"Rotation" ) + ":";

			//- Speed and Timestamps ---------------------------------

			// Clear repository item combo box list
			//
			DevExpress.XtraEditors.Repository.RepositoryItemComboBox speed_edit = (DevExpress.XtraEditors.Repository.RepositoryItemComboBox) m_reditFootageSpeed.Edit;

			// Clearing first means the combo holds only the 18 values added below, even if this
			// method runs again.
			speed_edit.Items.Clear();

			double speed;

			// Add the speed items to the list and set the the neutral value 
			// for displayed captured images.
			//
			for(int i = 0; i < 6; i++)
			{
				// Each pass adds 500, 200 and 100 divided by 10^i, so i = 0 gives 500, 200, 100
				// and i = 5 gives 0.005, 0.002, 0.001: 18 descending entries in a 5-2-1 pattern.
				// The neutral value 1.0 appears at i = 2 (100 / 100).
				speed = 500.0 / Math.Pow((double) 10.0, (double) i);
				speed_edit.Items.Add(speed);
				
				speed = 200.0 / Math.Pow((double) 10.0, (double) i);
				speed_edit.Items.Add(speed);
				
				speed = 100.0 / Math.Pow((double) 10.0, (double) i);
				speed_edit.Items.Add(speed);
			}

			// Edit Value of item control speed must be initialized after adding the items to the
			// list box. Otherwise the displayed caption will not be present.
			//
			m_reditFootageSpeed.EditValue = 1.0;			

			// Clear status pixel information
			//
			SetStatusPixelInformation(string.Empty);

			// Hide Auto Tracking Controls and deactivate it
			//
			if(m_is_part_of_group)
			{
				// Inside a group the tracking buttons are hidden and the whole Tracking group is
				// disabled, whatever state the Activate toggle is in.
				ShowButtonsTrackingControl(false);

				// Deactivate Auto Tracking 
				m_ribbonGroupTracking.Enabled = false;
			}
			else
			{
				// Standalone footage shows the tracking buttons only while the Activate toggle is
				// pressed.
				ShowButtonsTrackingControl( m_rbtnTrackingActivate.Down );
			}

			// Set control playback stop
			//
			SetControlsPlayBackStop();
			
			// Set control tracking stop
			//
			SetControlsTrackingStop();

			// Show Overlays
			//
			ShowOverlayList();

			// Show Measurements
			//
			ShowMeasurementList();

			// Show TrackingObjects
			//
			ShowTrackingObjectsList( false );
		}

            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void InitializeContextMenuMeasurements()
		{
			// Context Menu Measurements
			//
			m_cmbtnMeasurementsDelete.Text				= Velsalor.Resource.Localization.GetString("RSTR_DELETE" , 
				"Delete");
			// Delete and Edit use the generic keys that the overlay and tracking-object context
			// menus also use.
			m_cmbtnMeasurementsEdit.Text				= Velsalor.Resource.Localization.GetString("RSTR_EDIT" , 
				"Edit");
		}
		
            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void InitializeContextMenuOverlays()
		{
			// Context Menu Overlays
			//
			m_cmbtnOverlaysDelete.Text					= Velsalor.Resource.Localization.GetString("RSTR_DELETE" , 
				"Delete");
			// Select is the only extra entry and appears only in the overlay context menu.
			m_cmbtnOverlaysSelect.Text					= Velsalor.Resource.Localization.GetString("RSTR_SELECT" , 
				"Select");
			m_cmbtnOverlaysEdit.Text					= Velsalor.Resource.Localization.GetString("RSTR_EDIT" , 
				"Edit");
		}

            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void InitializeContextMenuTrackingObjects()
		{
			// Context Menu Tracking Object
			//
			m_cmbtnTrackingObjectDelete.Text			= Velsalor.Resource.Localization.GetString("RSTR_DELETE" , 
				"Delete");
			// The tracking-object context menu offers only Delete and Edit.
			m_cmbtnTrackingObjectEdit.Text				= Velsalor.Resource.Localization.GetString("RSTR_EDIT" , 
				"Edit");
		}

            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void ShowMeasurementList()
		{ 
			// The ribbon toggle decides the outcome: when pressed, the list is rebuilt from
			// scratch from the footage and the panel shown; when released, the panel is hidden and
			// the list emptied.
			if( m_rbtnMeasurementsShowList.Down )
			{
				// Clear Measurement List
				//
				m_listMeasurements.Items.Clear();

				// Get current footage from view
				//
				Footage footage = this.m_footage;

				// With no footage the list stays empty, but the panel is still shown.
				if( footage != null)
				{
					// Iterate all exsiting measurements in footage ...add to list control
					//
					for( int idx = 0 ; idx < footage.GetNumberOfMeasurements() ; ++idx )
					{
						// Null entries from GetMeasurement are skipped, so a list position need
						// not equal the footage index of the same measurement.
						Velsalor.Measurement.Measurement measurement = m_footage.GetMeasurement( idx ) ;

						if( null != measurement )
						{
							// Each item keeps its measurement next to the display name, so
							// handlers can get the object back from the selected list entry.
							MeasurementItem item = new MeasurementItem( measurement.Name , measurement );

							m_listMeasurements.Items.Add( item );
						}		
					}
				}


				// Show Panel Measurements
				//
				m_dockPanelMeasurements.Show();
			}
			else 
			{
				// Hide Measurements Panel 
				//
				m_dockPanelMeasurements.Hide();
	
				// Clear Measurements
				//
				m_listMeasurements.Items.Clear();

				// The image view is refreshed only if it exists; the null check lets this run
				// before the view is created.
				if( m_uiImageView != null )
				{
					m_uiImageView.Refresh();
				}
			}	
		}

            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void ShowOverlayList()
		{ 
			// Overlays use a checked list; each entry's check state is taken from the overlay's
			// IsShown value at the time the list is rebuilt.
			if( m_rbtnOverlayShowList.Down )
			{
				// Clear Overlay List
				//
				m_chklistOverlays.Items.Clear();

				// Get current footage from view
				//
				Footage footage = m_footage;

				// A null footage leaves the checked list empty while the panel still opens.
				if( footage != null)
				{
					// Iterate all existing overlays in footage ...add to list control
					//
					for( int idx = 0; idx < footage.GetNumberOfOverlays(); ++idx )
					{
						// Null overlays from GetOverlay are skipped, so list indices can differ
						// from footage indices.
						OverlayBase overlay = m_footage.GetOverlay(idx);

						if( null != overlay )
						{
							// The item holds the overlay's name and the overlay itself, so a
							// checked entry can be matched back to its overlay.
							OverlayItem item = new OverlayItem( overlay.Name() , overlay);

							// Initialize control with checked status
							//
							m_chklistOverlays.Items.Add
								( 
								new DevExpress.XtraEditors.Controls.CheckedListBoxItem( item , overlay.IsShown() 
								)
								);
						}		
					}
				}


				// Overlays Panel aktivieren
				//
				m_dockPanelOverlays.Show();
			}
			else 
			{
				// Hide Overlays Panel 
				//
				m_dockPanelOverlays.Hide();
	
				// Clear Overlays
				//
				m_chklistOverlays.Items.Clear();

				// After hiding, the image view repaints only if it has been created.
				if( m_uiImageView != null )
				{
					m_uiImageView.Refresh();
				}
			}	
		}

            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void ShowTrackingObjectsList( bool show )
		{ 
			// Unlike the overlay and measurement lists, visibility comes from the parameter rather
			// than a ribbon toggle. InitializeControls passes false, so the panel starts hidden;
			// DeleteTrackingObject() passes the Objects toggle state.
			if( show )
			{
				// Clear Tracking Object List
				//
				m_listTrackingObjects.Items.Clear();

				// Get current footage from view
				//
				Footage footage = m_footage;

				if( footage != null)
				{
					// Iterate all existing tracking objects in footage ...add to list control
					//
					for( int idx = 0 ; idx < footage.GetNumberOfTrackingObjects() ; ++idx )
					{
						// Null tracking objects are skipped, so list positions may not match
						// footage indices.
						TrackingObject tracking_object = m_footage.GetTrackingObject( idx ) ;

						if( null != tracking_object )
						{
							// The item pairs the object's Name with the object, which the
							// parameterless DeleteTrackingObject reads back through Value().
							TrackingObjectItem item = new TrackingObjectItem( tracking_object.Name , tracking_object );

							m_listTrackingObjects.Items.Add( item );
						}		
					}
				}


				// Show Panel Tracking Objects
				//
				m_dockPanelTrackingObjects.Show();
			}
			else 
			{
				// Hide Tracking Objects Panel 
				//
				m_dockPanelTrackingObjects.Hide();
	
				// Clear Tracking Objects
				//
				m_listTrackingObjects.Items.Clear();

				if( m_uiImageView != null )
				{
					m_uiImageView.Refresh();
				}
			}	
		}

            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void AddOverlayText()
		{
			// The dialog starts with null; an overlay is created only on OK, and the dialog is
			// disposed on both paths at the end.
			ui_footage_overlay_text dlg = new ui_footage_overlay_text( null );
			if( dlg.ShowDialog( ) == DialogResult.OK )
			{
				// Set Overlay Size by image size
				//
				int footage_width   = this.m_footage.ResolutionX();
				// The drawing scale is the footage width divided by 1920, rounded up: 1920 gives
				// 1, 2048 gives 2, 3840 gives 2, 640 gives 1.
				int overlay_size  = (int) Math.Ceiling((double)footage_width / 1920.0);
				// A width of 0 yields 0 above; Max raises it to 1, so the scale is never below
				// one.
				overlay_size = Math.Max(1 , overlay_size);

				OverlayText text_overlay = new OverlayText();

				// Alter Text
				//
				string overlay_text   = dlg.GetText();
				// Text, font, name and position are read from the dialog only after it has closed
				// with OK.
				Font overlay_font     = dlg.GetFont();
				string overlay_name   = dlg.GetName();
				int overlay_positionx = dlg.GetPositionX();
				int overlay_positiony = dlg.GetPositionY();

				text_overlay.Name( overlay_name);
				text_overlay.Text(overlay_text);
				text_overlay.PosX(overlay_positionx);
				text_overlay.PosY(overlay_positiony);
				text_overlay.Font(overlay_font);

				// The colour is read from the dialog and stored on the overlay with the other
				// values before it is added to the footage.
				Color overlay_color = dlg.GetColor();
				text_overlay.Color(overlay_color);
				text_overlay.DrawingSize = overlay_size;

				// text_overlay width and height
				//
				// Measure Text with Font
				Size sizeText = System.Windows.Forms.TextRenderer.MeasureText(overlay_text, overlay_font);
				// Width and height come from TextRenderer.MeasureText with the chosen font;
				// DrawingSize is stored separately and is not applied to these values here.
				text_overlay.Width(sizeText.Width);
				text_overlay.Height(sizeText.Height);

				// If not done, here, because it will applied to reset overlays
				//
				m_footage.AddOverlay(text_overlay);

				// The new overlay's item is built after it is stored in the footage, with the same
				// name and object used by ShowOverlayList.
				OverlayItem item = new OverlayItem( text_overlay.Name() , text_overlay);

				// Add overlay item to list control
				//
				if( m_dockPanelOverlays.Visible )
				{
					// The entry is added only while the panel is visible; a hidden panel picks the
					// overlay up the next time ShowOverlayList rebuilds the list.
					m_chklistOverlays.Items.Add
						( 
						new DevExpress.XtraEditors.Controls.CheckedListBoxItem( item , text_overlay.IsShown() 
						)
						);
				}

				if( m_uiImageView != null )
				{
					// The image view is asked to Actualize so the new overlay shows without
					// waiting for another redraw.
					m_uiImageView.Actualize();
				}
			}

            // Disposal runs whether the dialog ended with OK or not.
            if(dlg != null) ((System.IDisposable)(dlg)).Dispose();
		}

            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void AddOverlayLogo()
		{
			// Add Overlay Logo to Footag and Footage View
			//
			OverlayLogo logo_overlay;

			// Remember. Is already provided in captured image 
			//
			ui_footage_overlay_logo dlg = new ui_footage_overlay_logo( null );
			// The OK check is written with the constant first but has the same meaning as in
			// AddOverlayText.
			if( DialogResult.OK == dlg.ShowDialog( ) )
			{
				// Set Overlay Size by image size
				//
				int footage_width   = this.m_footage.ResolutionX();
				// Same scale rule as for text overlays: ceiling of width / 1920, at least 1.
				int overlay_size  = (int) Math.Ceiling((double)footage_width / 1920.0);
				overlay_size = Math.Max(1 , overlay_size);

				logo_overlay = new OverlayLogo();

				// Logo file
				//
				string overlay_name   = dlg.GetName();

				// Only name and position are read here; the bitmap is fetched separately below.
				int overlay_positionx = dlg.GetPositionX();
				int overlay_positiony = dlg.GetPositionY();

				// Create custom object
				//
				logo_overlay.Name( overlay_name );
				logo_overlay.PosX( overlay_positionx );
				logo_overlay.PosY( overlay_positiony );

				// Bitmap logo ui
				// This step include no validity check  
				//
				Bitmap logo_image = dlg.GetImage();

				// If the dialog gives no image, the overlay is still created and added, only
				// without an image or width and height set here.
				if( null != logo_image )
				{
					// Set image
					// And dimensions immediately inside custom object
					//
					logo_overlay.Image( logo_image );
					logo_overlay.Width( logo_image.Width );
					logo_overlay.Height( logo_image.Height );
				}

				// DrawingSize is set whether or not a bitmap was provided.
				logo_overlay.DrawingSize = overlay_size;

				// If not done, here, because it will applied to reset overlays
				//
				m_footage.AddOverlay( logo_overlay );

				// The item is built after AddOverlay, the same as for text overlays.
				OverlayItem item = new OverlayItem( logo_overlay.Name() , logo_overlay);

				// Add overlay item to list control
				//
				if( m_dockPanelOverlays.Visible )
				{
					// The checked-list entry takes its check state from the logo overlay's
					// IsShown.
					m_chklistOverlays.Items.Add
						( 
						new DevExpress.XtraEditors.Controls.CheckedListBoxItem( item , logo_overlay.IsShown() 
						)
						);
				}

				if( m_uiImageView != null )
				{
					// The view is updated only if it exists.
					m_uiImageView.Actualize();
				}
			}
            // The dialog is disposed after both OK and cancel.
            if(dlg != null) ((System.IDisposable)(dlg)).Dispose();
		}


            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void AddOverlayInfo()
		{	
			// The variable is assigned only inside the OK branch, which is the only place it is
			// read.
			OverlaySequenceParameter param_overlay;

			// The sequence-parameter dialog follows the same open, read, add pattern as the text
			// and logo dialogs.
			ui_footage_overlay_sequenceparameter dlg = new ui_footage_overlay_sequenceparameter( null );
			if( dlg.ShowDialog( ) == DialogResult.OK )
			{
				// Set Overlay Size by image size
				//
				int footage_width   = this.m_footage.ResolutionX();
				// Ceiling of width / 1920 with a floor of 1, the same scale as for the other
				// overlay kinds.
				int overlay_size  = (int) Math.Ceiling((double)footage_width / 1920.0);
				overlay_size = Math.Max(1 , overlay_size);

				param_overlay = new OverlaySequenceParameter();

				string overlay_name   = dlg.GetName();
				int overlay_positionx = dlg.GetPositionX();
				int overlay_positiony = dlg.GetPositionY();

				param_overlay.Name( overlay_name );
				param_overlay.PosX( overlay_positionx );
				param_overlay.PosY( overlay_positiony );


				// The six checkbox states are copied one to one onto the overlay's setters,
				// choosing which sequence values the overlay shows.
				bool overlay_resolution_selected =  dlg.IsResolutionSelected();
				bool overlay_exposure_time_selected =  dlg.IsExposureTimeSelected();
				bool overlay_speed_selected =  dlg.IsSpeedSelected();
				bool overlay_nrofimages_selected =  dlg.IsNumberOfImagesSelected();
				bool overlay_imagenumber_selected =  dlg.IsImageNumberSelected();
				bool overlay_timestamp_selected =  dlg.IsTimeStampSelected();

				param_overlay.Resolution( overlay_resolution_selected );
				param_overlay.ExposureTime( overlay_exposure_time_selected );
				param_overlay.Speed( overlay_speed_selected );
				param_overlay.NumberOfImages( overlay_nrofimages_selected );
				param_overlay.ImageNumber( overlay_imagenumber_selected );
				param_overlay.Timestamp( overlay_timestamp_selected );


				// Font and colour come from the dialog as they do for text overlays; no text is
				// measured, so no width or height is set here.
				Font overlay_font = dlg.GetFont();

				param_overlay.Font( overlay_font );

				Color overlay_color = dlg.GetColor();

				param_overlay.Color( overlay_color );
				

				// The scale is assigned last, just before the overlay is stored.
				param_overlay.DrawingSize = overlay_size;

				// If not done, here, because it will applied to reset overlays
				//
				m_footage.AddOverlay( param_overlay );

				// The item is built after AddOverlay, the same as for the other overlay kinds.
				OverlayItem item = new OverlayItem( param_overlay.Name() , param_overlay);

				// Add overlay item to list control
				//
				if( m_dockPanelOverlays.Visible )
				{
					// The overlay is listed only if the panel is open.
					m_chklistOverlays.Items.Add
						( 
						new DevExpress.XtraEditors.Controls.CheckedListBoxItem( item , param_overlay.IsShown() 
						)
						);
				}

				if( m_uiImageView != null )
				{
					// The view is asked to Actualize to show the new overlay.
					m_uiImageView.Actualize();
				}
			}

            // The dialog is disposed on both paths.
            if(dlg != null) ((System.IDisposable)(dlg)).Dispose();
		}

            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void DeleteMeasurement( Velsalor.Measurement.Measurement measurement )
		{
			// Remove from footage
			//
			if( measurement != null )
			{
				// Remove from Footage
				//
				Footage footage = m_footage;

				if( footage != null)
				{
					// Only the footage collection changes; the measurement list and image view are
					// left for the caller to update.
					footage.DeleteMeasurement( measurement );
				}			
			}
		}

		
            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void DeleteOverlay( OverlayBase overlay )
		{
			// Remove from footage
			//
			if( overlay != null )
			{
				// Remove from Footage
				//
				Footage footage = m_footage;

				if( footage != null)
				{
					// The overlay is removed from the footage only; the checked list and the view
					// are not touched here.
					footage.DeleteOverlay( overlay );
				}			
			}
		}

            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void DeleteTrackingObject( TrackingObject tracking_object  )
		{
			// Remove from footage
			//
			if( tracking_object != null )
			{
				// Order matters: links to and from the object are removed by type, then its data
				// is deleted from every tracking data view, then it is taken out of the footage,
				// and finally the data table is refreshed if tracking is active.
				if( null != m_footage )
				{		
					// 27.03.2007 : Gesondertes loeschen analog zu Messewerkzeugen
					// da Zusammenhang zwischen Angle und Marker hergestellt worden ist.
					//

						switch( tracking_object.Type )
						{
							// A marker may belong to an angle; the angle is found by matching its
							// Guid against the marker's ParentGuid.
							case Velsalor.Tracking.Type.TrackingMarker:
							{
								// first solution : iterate list of tracking objects to find agle tracking object with this child

								for( int i = 0 ; i < m_footage.GetNumberOfTrackingObjects() ; ++i )
								{
									TrackingObject parent = m_footage.GetTrackingObject(i);

									if( parent.Guid == tracking_object.ParentGuid )
									{
										// The object found through ParentGuid is cast to Angle; a
										// parent of any other type throws InvalidCastException
										// here.
										Velsalor.Tracking.Angle parent_angle = (Velsalor.Tracking.Angle) parent;

										// The slots are compared by reference, and only the first
										// slot holding this marker is set to null.
										if( parent_angle.P1 == tracking_object )
											parent_angle.P1 = null;
										else if( parent_angle.P2 == tracking_object )
										{
											parent_angle.P2 = null;
										}
										else if( parent_angle.P3 == tracking_object )
										{
											parent_angle.P3 = null;
										}
										// This break leaves the for loop after the first matching
										// parent; the switch case ends at the break below.
										break;
									}
								}
							}
							break;

							// Deleting an angle resets each attached marker's ParentGuid to
							// Guid.Empty, so the markers remain as standalone objects.
							case Velsalor.Tracking.Type.Angle:
							{
								// second solution : have to clear the tracking data angle objects

								Velsalor.Tracking.Angle angle = (Velsalor.Tracking.Angle) tracking_object;
								if( angle.P1 != null )
								{
									angle.P1.ParentGuid = Guid.Empty;
								}
								if( angle.P2 != null )
								{
									angle.P2.ParentGuid = Guid.Empty;
								}
								if( angle.P3 != null )
								{
									angle.P3.ParentGuid = Guid.Empty;
								}
							}
							break;

							// Deleting a reference clears it from every marker that uses it,
							// matched by Guid rather than by object identity.
							case Velsalor.Tracking.Type.Reference:
							{
								// erase reference from tracking markers 

								for( int i = 0; i < m_footage.GetNumberOfTrackingObjects() ; ++i)
								{
									TrackingObject to = m_footage.GetTrackingObject( i );

									// Only TrackingMarker objects carry a Reference, so other
									// types are skipped before the cast.
									if( to.Type == Velsalor.Tracking.Type.TrackingMarker ) 
									{
										TrackingMarker marker = (TrackingMarker) to;

										if( marker.Reference != null)
										{
											if( marker.Reference.Guid == tracking_object.Guid)
												marker.Reference = null;

										}
									}
								}
							}
							break;

							// Other tracking object types need no link cleanup before deletion.
							default: break;
						}


					// Clear Tracking Data
					//
					for( int widx = 0 ; widx < m_footage.GetNumberOfTrackingDataViews() ; ++widx )
					{
						// Data for this object is deleted by Guid from each tracking data view
						// before the object itself leaves the footage.
						Guid g = tracking_object.Guid;
						m_footage.GetTrackingDataView( widx ).Delete( g );
					}

					// Remove tracking object from footage
					//
					m_footage.DeleteTrackingObject( tracking_object );


					// Aktive Tracking Tabel aktualisieren
					//
					if( m_rbtnTrackingActivate.Down == true )
					{
						// The data table is refreshed only while the Activate toggle is pressed
						// and the table control exists.
						if( m_uiTrackingData != null )
						{
							m_uiTrackingData.Actualize();
						}
					}
				}
			}
		}

            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void DeleteTrackingObject()
		{
			// Delete selected tracking object
			//

			TrackingObjectItem tracking_object_item = (TrackingObjectItem) m_listTrackingObjects.SelectedItem;

			// The index is saved before deletion because rebuilding the list clears it and resets
			// the selection.
			int list_control_tracking_object_index = m_listTrackingObjects.SelectedIndex;

			// Nothing happens without a selected item or a footage.
			if(  null != tracking_object_item && null != m_footage )
			{

				// Value() returns the tracking object stored in the list item.
				TrackingObject tracking_object = tracking_object_item.Value();

				if( null != tracking_object )
				{		
					// Remove tracking object
					//
					DeleteTrackingObject( tracking_object ) ;


					// Update Image View
					//
					if( m_uiImageView != null )
					{
						// The view is updated before the list is rebuilt, so deleted markers and
						// their links disappear from the image.
						m_uiImageView.Actualize();
					}

					// The list is rebuilt using the Objects toggle; if the toggle is up, the panel
					// is hidden and the list emptied instead.
					ShowTrackingObjectsList(  m_rbtnTrackingObjects.Down );

					// The selection moves to the previous entry: deleting index 3 selects 2, while
					// deleting index 0 selects the new first entry, which was index 1.
					if( list_control_tracking_object_index > 0)
					{
						m_listTrackingObjects.SelectedIndex = list_control_tracking_object_index - 1;
					}
					else
					{
						m_listTrackingObjects.SelectedIndex = 0;
					}
				}
			}
		}

            //-------------------------------------------------------------
            //
            //-------------------------------------------------------------
		private void EditMeasurement( Velsalor.Measurement.Measurement measurement )
		{
			

			// Edit measurement
			//
			if( null != measurement )
			{
				// The Type value picks the editor, and the measurement is cast to the matching
				// class before the call.
				switch( measurement.Type )
				{
					case Velsalor.Measurement.Type.Point:
						EditMeasurementPoint( (Velsalor.Measurement.Point) measurement );
						break;
					case Velsalor.Measurement.Type.Reference:
						EditMeasurementReference( (Velsalor.Measurement.Reference) measurement );
						break;
					case Velsalor.Measurement.Type.Distance:
						EditMeasurementDistance( (Velsalor.Measurement.Distance) measurement );
						break;
					// Rectangle and Circle measurements reach the switch but have no editor, so
					// nothing happens for them, as for any type not listed.
					case Velsalor.Measurement.Type.Rectangle:
						break;
					case Velsalor.Measurement.Type.Circle:
						break;
					case Velsalor.Measurement.Type.Line:
						EditMeasurementLine( (Velsalor.Measurement.Line) measurement );
						break;
					case Velsalor.Measurement.Type.Angle:
						EditMeasurementAngle( (Velsalor.Measurement.Angle) measurement );
						break;
					case Velsalor.Measurement.Type.Velocity:
						EditMeasurementVelocity( (Velsalor.Measurement.Velocity) measurement );
						break;
		
				}
			}	
		}

	}
}
