/*
 * Part of a camera window that declares the delegate types for the events it exposes to its owner,
 * plus the click and resize handlers for a few ribbon buttons. Auto snapshots either go to the
 * sync group as an event or are taken here with a persisted running number. Resizing refits the
 * image only in zoom-fit mode, and clicking the ribbon returns keyboard focus to the live image
 * view.
 */
namespace Velsalor
{
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;

  using DevExpress.LookAndFeel;
  using DevExpress.XtraBars;
  using DevExpress.XtraEditors;

  using Device;
	using Device.Camera;

	using C = Configuration;

	public partial class ui_camera : Form
	{
		#region Types

		/// <summary>
		/// Event signatures the window exposes for camera control: live view, recording, playback,
		/// markers, acquisition mode, project saving and setup load and save.
		/// </summary>
		public delegate void CameraMemoryFootageSavedEventHandler(object sender, uint firstImage, uint lasImage);
		public delegate void EnableParentFormEventHandler(object sender, bool value);
		public delegate void CameraSetupLoadClickEventHandler(object sender);
    public delegate void CameraSetupSaveClickEventHandler(object sender);
		/// <summary>
		/// The unsafe signatures pass the camera as a raw CameraBase pointer, so handlers of these
		/// events must be compiled in an unsafe context.
		/// </summary>
		public unsafe delegate void FootageSaveToProjectEventHandler(object sender, CameraBase* camera, String name, String description);
		public delegate void FrameRateChangedEventHandler(object sender, int fps);
		public unsafe delegate void LiveStartEventHandler(object sender, CameraBase* camera, bool low_resolution);
		public unsafe delegate void LiveStopEventHandler(object sender, CameraBase* camera, int time_out_in_ms);
		public unsafe delegate void PlayBackNextEventHandler(object sender, CameraBase* camera);
    public unsafe delegate void PlayBackPrevEventHandler(object sender, CameraBase* camera);
		public delegate void PlayBackSelectImageEventHandler(object sender, int image_no);
		public unsafe delegate void PlayBackSkipToBeginEventHandler(object sender, CameraBase* camera);
		public unsafe delegate void PlayBackSkipToEndEventHandler(object sender, CameraBase* camera);
		public delegate void PlayBackSpeedChangedEventHandler(object sender, double speed);
		public unsafe delegate void PlayBackStartEventHandler(object sender, CameraBase* camera, bool reverse);
		public unsafe delegate void PlayBackStopEventHandler(object sender, CameraBase* camera);
    public delegate void ProjectSaveEventHandler(object sender);
		public unsafe delegate void RecordStartEventHandler(object sender, CameraBase* camera, int recording_index);
		public unsafe delegate void RecordStopEventHandler(object sender, CameraBase* camera, int time_out_in_ms);
		public unsafe delegate void RecordTriggerEventHandler(object sender, CameraBase* camera);
		public delegate void RecordingStartedEventHandler(object sender);
		public delegate void RecordingStoppedEventHandler(object sender);
		public delegate void SetMarkerSetInEventHandler(object sender, int image_no);
		public delegate void SetMarkerSetOutEventHandler(object sender, int image_no);
    public delegate void SetModeCameraAcquisitionEventHandler(object sender);
    public delegate void SetModeCameraMemoryEventHandler(object sender);
    public delegate void SnapshotAutoEventHandler(object sender);
		#endregion

		#region Delegates

		/// <summary>
		/// Parameterless or single-value signatures matching the window's enable and disable, mode
		/// and status-bar updates.
		/// </summary>
		private delegate void DisableRecordCancelButtonDelegate();
		private delegate void DisableRecordTriggerButtonDelegate();
		private delegate void DisableSaveSequenceButtonsDelegate();
		private delegate void EnableFormDelegate(bool enable);
		private delegate void EnableRecordCancelButtonDelegate();
		private delegate void EnableRecordTriggerButtonDelegate();
		private delegate void EnableSaveSequenceButtonsDelegate();
		private delegate void EnableSnapshotAutoButtonDelegate(bool enable);
		private delegate void SetModeAcquisitionDelegate();
    private delegate void SetModeCameraMemoryDelegate();
    private delegate void SetModeCameraSSDDelegate();
		private delegate void SetStatusBarFpsDelegate(double fps);
		private delegate void SetStatusBarMessageDelegate(String message);
		private delegate void SetStatusBarPixelInformationDelegate(String message);
		private delegate void SetStatusBarRotationDelegate(double value_in_degree);
		private delegate void SetStatusBarZoomDelegate(double value_in_percent);
		private delegate void ShowStatusBarFpsDelegate(bool enable);

		#endregion

		#region Events

		/// <summary>
		/// Takes one auto-numbered snapshot, or hands the request to the sync group.
		/// </summary>
		private void m_rbtnImageSnapshotAuto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Inside a sync group the snapshot is not taken here; raising SnapshotAutoEvent leaves
			// it to whoever handles that event.
			if (m_part_of_sync_group)
			{
				raise_SnapshotAutoEvent(this);
			}
			else
			{
				int increment;
				Cursor c = Cursor;
				// The button is disabled and a wait cursor shown while the snapshot runs, and both
				// are restored afterwards.
				m_rbtnImageSnapshotAuto.Enabled = false;
				Cursor = Cursors.WaitCursor;
				// The counter is read from the application configuration, so numbering continues
				// across windows and sessions that share it.
				increment = Configuration.Application.GetInstance().SnapshotAutoNextIncrement();
				SnapshotAuto(increment);
				// The counter advances only after SnapshotAuto returns. For example, a stored 5
				// names this snapshot 5 and stores 6 for the next one.
				Configuration.Application.GetInstance().SnapshotAutoNextIncrement(++increment);
				Cursor = c;
				m_rbtnImageSnapshotAuto.Enabled = true;
			}
		}

		private void m_rbtnSSDDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Hands the whole deletion of the SSD sequence to DeleteSSDSequence.
			DeleteSSDSequence();
		}

		private void ui_camera_Resize(object sender, EventArgs e)
		{
			// The image is refitted only while the zoom-fit toggle is down, so a manual zoom level
			// survives resizing.
			if (m_rbtnZoomFit.Down)
			{
				ZoomFit();
			}
		}

		private void m_ribbonCamera_Click(object sender, EventArgs e)
		{
			// Clicking the ribbon moves focus back to the live image view, so that view gets the
			// following keyboard input.
			m_uiImageViewLive.Focus();
		}

		#endregion

		#region Methods

		#endregion
	}
}
