/*
 * Shows a borderless, semi-transparent, topmost window with two progress rows, each a message
 * label over either a position bar or a marquee bar chosen by ProgressType. Callers change only
 * the stored uint values through the Initialize, Increment and Set methods, while a
 * BackgroundWorker started in the constructor repeatedly calls Actualize to copy them into the
 * bars on the UI thread. Pressing Escape stops that loop and raises CancelByUser. CloseForm sets
 * the same stop flag, waits up to two seconds for the worker to report completion, then closes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Velsalor.Application;
using Velsalor.Resource;

namespace Velsalor
{
	public class ui_status_progress_ext : System.Windows.Forms.Form
	{
		public delegate void CancelByUserEventHandler(object sender);

		public enum ProgressType
		{
			Increment = 0,
			Percent,
			Marquee
		};

		public event CancelByUserEventHandler CancelByUser;


		/// <summary>
		/// In Increment mode the limits stay 1..100, so each bar starts at position 1, while
		/// Percent mode uses 0..100 to match the range SetProgress1 and SetProgress2 clamp to.
		/// </summary>
		public ui_status_progress_ext(ProgressType type, bool handle_cancel, Velsalor.Application.Logging logger)
		{
			m_progress_1_value = 0;
			m_progress_1_min = 1;
			m_progress_1_max = 100;
			m_progress_2_value = 0;
			m_progress_2_min = 1;
			m_progress_2_max = 100;

			stopThread = false;
			threadStopped = true;
			m_handle_cancel = handle_cancel;
			m_type = type;
			m_logger = logger;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Marquee mode hides the position bars, so values stored later still reach them
			// through Actualize but are not visible.
			switch (m_type)
			{
				case (ProgressType.Increment):
					{
						m_progressBar_1.Visible = true;
						m_progressBar_1.Enabled = true;
						m_progressBarMarquee_1.Visible = false;
						m_progressBarMarquee_1.Enabled = false;
						m_progressBar_2.Visible = true;
						m_progressBar_2.Enabled = true;
						m_progressBarMarquee_2.Visible = false;
						m_progressBarMarquee_2.Enabled = false;
						break;
					}
				case (ProgressType.Percent):
					{
						m_progress_1_min = 0;
						m_progress_1_max = 100;
						m_progressBar_1.Visible = true;
						m_progressBar_1.Enabled = true;
						m_progressBarMarquee_1.Visible = false;
						m_progressBarMarquee_1.Enabled = false;
						m_progress_2_min = 0;
						m_progress_2_max = 100;
						m_progressBar_2.Visible = true;
						m_progressBar_2.Enabled = true;
						m_progressBarMarquee_2.Visible = false;
						m_progressBarMarquee_2.Enabled = false;
						break;
					}
				case (ProgressType.Marquee):
					{
						m_progressBarMarquee_1.Visible = true;
						m_progressBarMarquee_1.Enabled = true;
						m_progressBar_1.Visible = false;
						m_progressBar_1.Enabled = false;
						m_progressBarMarquee_2.Visible = true;
						m_progressBarMarquee_2.Enabled = true;
						m_progressBar_2.Visible = false;
						m_progressBar_2.Enabled = false;
						break;
					}
			}

			m_lbCancelMessage.Text = Localization.GetString("RSTR_STATUS_PROGRESS_CANCEL_MESSAGE", "Press ESC to cancel");

			m_lbMessage_1.Text = "";
			// These limits replace the designer's Maximum of 1000; the uint fields are cast to int
			// for the control.
			m_progressBar_1.Properties.Minimum = (int)m_progress_1_min;
			m_progressBar_1.Properties.Maximum = (int)m_progress_1_max;
			m_progressBar_1.Position = (int)m_progress_1_min;

			m_lbMessage_2.Text = "";
			m_progressBar_2.Properties.Minimum = (int)m_progress_2_min;
			m_progressBar_2.Properties.Maximum = (int)m_progress_2_max;
			m_progressBar_2.Position = (int)m_progress_2_min;

			// hide cancel message
			if (!m_handle_cancel)
			{
				// The cancel label sits at the bottom of the form, so shrinking the height by its
				// height trims exactly that row.
				Size sz = this.Size;
				sz.Height -= m_lbCancelMessage.Height;
				this.Size = sz;
				m_lbCancelMessage.Enabled = false;
				m_lbCancelMessage.Visible = false;
			}

			// start thread for actualization
			m_threadActualize.RunWorkerAsync();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool A_0)
		{
			// When disposing is true, base.Dispose runs in finally, so it still runs if disposing
			// components throws.
			if (A_0)
			{
				try
				{
					components?.Dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		#region Interface methods

		/// <summary>
		/// The stored value is updated along with the bar, so the next Actualize pass keeps this
		/// position instead of restoring an older one; m_progress_1_min and m_progress_1_max are
		/// not changed.
		/// </summary>
		public void InitializeProgress1(uint current_value_1, uint min_value_1, uint max_value_1)
		{
			m_lbMessage_1.Text = "";
			m_progressBar_1.Properties.Minimum = (int)min_value_1;
			m_progressBar_1.Properties.Maximum = (int)max_value_1;
			m_progressBar_1.Position = (int)current_value_1;
			m_progress_1_value = current_value_1;
		}

		public void InitializeProgress2(uint current_value_2, uint min_value_2, uint max_value_2)
		{
			m_lbMessage_2.Text = "";
			m_progressBar_2.Properties.Minimum = (int)min_value_2;
			m_progressBar_2.Properties.Maximum = (int)max_value_2;
			m_progressBar_2.Position = (int)current_value_2;
			m_progress_2_value = current_value_2;
		}

		/// <summary>
		/// In the default unchecked context a negative inc wraps on the cast, so adding it acts as
		/// a subtraction modulo 2^32.
		/// </summary>
		public void IncrementProgress1(int inc)
		{
			m_progress_1_value += (uint)inc;
		}

		public void IncrementProgress1()
		{
			m_progress_1_value++;
		}

		public void IncrementProgress2(int inc)
		{
			m_progress_2_value += (uint)inc;
		}

		public void IncrementProgress2()
		{
			m_progress_2_value++;
		}

		/// <summary>
		/// Clamps to 0..100, for example -5 becomes 0, 250 becomes 100 and 42 stays 42; the bar
		/// shows it on the next Actualize pass.
		/// </summary>
		public void SetProgress1(int value_in_percent)
		{
			value_in_percent = Math.Max(value_in_percent, 0);
			m_progress_1_value = (uint)Math.Min(value_in_percent, 100);
		}

		public void SetProgress2(int value_in_percent)
		{
			value_in_percent = Math.Max(value_in_percent, 0);
			m_progress_2_value = (uint)Math.Min(value_in_percent, 100);
		}

		/// <summary>
		/// Label text is set right away, unlike progress values, which wait for the worker's
		/// refresh.
		/// </summary>
		public void Message1(string message)
		{
			m_lbMessage_1.Text = message;
		}

		public void Message2(string message)
		{
			m_lbMessage_2.Text = message;
		}

		private delegate void CloseFormDelegate();
		/// <summary>
		/// From another thread the method re-invokes itself synchronously on the UI thread, so the
		/// wait and Close both run there.
		/// </summary>
		public void CloseForm()
		{
			if (this.InvokeRequired)
			{
				CloseFormDelegate d = new CloseFormDelegate(CloseForm);
				this.Invoke(d);
			}
			else
			{
				// The loop polls every 50 ms and stops after about 2000 ms, so Close runs even if
				// the worker never reports completion.
				int start_time = Environment.TickCount;
				stopThread = true;

				if (!threadStopped)
				{
					while (Environment.TickCount - start_time < 2000)
					{
						Module1.SleepWithEvents(50);

						if (threadStopped)
						{
							break;
						}
					}
				}
				Close();
			}
		}

		#endregion

		#region Private methods

		private delegate void ActualizeDelegate();
		/// <summary>
		/// Invoke blocks the worker until the UI thread has applied both positions, so refreshes
		/// never queue up.
		/// </summary>
		private void Actualize()
		{
			if (this.InvokeRequired)
			{
				ActualizeDelegate d = new ActualizeDelegate(Actualize);
				this.Invoke(d);
			}
			else
			{
				m_progressBar_1.Position = (int)m_progress_1_value;
				m_progressBar_2.Position = (int)m_progress_2_value;
			}
		}

		#region Log methods calls

		/// <summary>
		/// The logging wrappers do nothing when no logger was passed to the constructor.
		/// </summary>
		private void LogMessageDebug(string message)
		{
			m_logger?.LogMessageDebug(message);
		}

		private void LogMessageInfo(string message)
		{
			m_logger?.LogMessageInfo(message);
		}

		private void LogMessageWarning(string message)
		{
			m_logger?.LogMessageWarning(message);
		}

		private void LogMessageError(string message)
		{
			m_logger?.LogMessageError(message);
		}

		private void LogMessageCritical(string message)
		{
			m_logger?.LogMessageCritical(message);
		}
		#endregion

		#endregion


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_progressBar_1 = new DevExpress.XtraEditors.ProgressBarControl();
			this.m_threadActualize = new System.ComponentModel.BackgroundWorker();
			this.m_lbMessage_1 = new System.Windows.Forms.Label();
			this.m_lbCancelMessage = new System.Windows.Forms.Label();
			this.m_progressBarMarquee_1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.m_progressBarMarquee_2 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.m_lbMessage_2 = new System.Windows.Forms.Label();
			this.m_progressBar_2 = new DevExpress.XtraEditors.ProgressBarControl();
			((System.ComponentModel.ISupportInitialize)(this.m_progressBar_1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_progressBarMarquee_1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_progressBarMarquee_2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_progressBar_2.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// m_progressBar_1
			// 
			this.m_progressBar_1.EditValue = 50;
			this.m_progressBar_1.Location = new System.Drawing.Point(12, 36);
			this.m_progressBar_1.Name = "m_progressBar_1";
			this.m_progressBar_1.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.m_progressBar_1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_progressBar_1.Properties.EndColor = System.Drawing.Color.Lime;
			this.m_progressBar_1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.m_progressBar_1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.m_progressBar_1.Properties.Maximum = 1000;
			this.m_progressBar_1.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
			this.m_progressBar_1.Properties.ShowTitle = true;
			this.m_progressBar_1.Properties.StartColor = System.Drawing.Color.Lime;
			this.m_progressBar_1.Size = new System.Drawing.Size(487, 39);
			this.m_progressBar_1.TabIndex = 0;
			// 
			// m_threadActualize
			// 
			this.m_threadActualize.WorkerSupportsCancellation = true;
			this.m_threadActualize.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadActualize_DoWork);
			this.m_threadActualize.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadActualize_RunWorkerCompleted);
			// 
			// m_lbMessage_1
			// 
			this.m_lbMessage_1.ForeColor = System.Drawing.Color.Lime;
			this.m_lbMessage_1.Location = new System.Drawing.Point(9, 9);
			this.m_lbMessage_1.Name = "m_lbMessage_1";
			this.m_lbMessage_1.Size = new System.Drawing.Size(490, 18);
			this.m_lbMessage_1.TabIndex = 2;
			this.m_lbMessage_1.Text = "%MESSAGE_1%";
			this.m_lbMessage_1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// m_lbCancelMessage
			// 
			this.m_lbCancelMessage.ForeColor = System.Drawing.Color.Lime;
			this.m_lbCancelMessage.Location = new System.Drawing.Point(10, 169);
			this.m_lbCancelMessage.Name = "m_lbCancelMessage";
			this.m_lbCancelMessage.Size = new System.Drawing.Size(490, 18);
			this.m_lbCancelMessage.TabIndex = 3;
			this.m_lbCancelMessage.Text = "%CANCEL_MESSAGE%";
			this.m_lbCancelMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// m_progressBarMarquee_1
			// 
			this.m_progressBarMarquee_1.EditValue = 50;
			this.m_progressBarMarquee_1.Location = new System.Drawing.Point(12, 36);
			this.m_progressBarMarquee_1.Name = "m_progressBarMarquee_1";
			this.m_progressBarMarquee_1.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_progressBarMarquee_1.Properties.EndColor = System.Drawing.Color.Lime;
			this.m_progressBarMarquee_1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.m_progressBarMarquee_1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.m_progressBarMarquee_1.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
			this.m_progressBarMarquee_1.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
			this.m_progressBarMarquee_1.Properties.StartColor = System.Drawing.Color.Lime;
			this.m_progressBarMarquee_1.Size = new System.Drawing.Size(487, 39);
			this.m_progressBarMarquee_1.TabIndex = 4;
			this.m_progressBarMarquee_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_progressBarMarquee_KeyDown);
			// 
			// m_progressBarMarquee_2
			// 
			this.m_progressBarMarquee_2.EditValue = 50;
			this.m_progressBarMarquee_2.Location = new System.Drawing.Point(13, 117);
			this.m_progressBarMarquee_2.Name = "m_progressBarMarquee_2";
			this.m_progressBarMarquee_2.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_progressBarMarquee_2.Properties.EndColor = System.Drawing.Color.Lime;
			this.m_progressBarMarquee_2.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.m_progressBarMarquee_2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.m_progressBarMarquee_2.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
			this.m_progressBarMarquee_2.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
			this.m_progressBarMarquee_2.Properties.StartColor = System.Drawing.Color.Lime;
			this.m_progressBarMarquee_2.Size = new System.Drawing.Size(487, 39);
			this.m_progressBarMarquee_2.TabIndex = 6;
			// 
			// m_lbMessage_2
			// 
			this.m_lbMessage_2.ForeColor = System.Drawing.Color.Lime;
			this.m_lbMessage_2.Location = new System.Drawing.Point(10, 90);
			this.m_lbMessage_2.Name = "m_lbMessage_2";
			this.m_lbMessage_2.Size = new System.Drawing.Size(490, 18);
			this.m_lbMessage_2.TabIndex = 5;
			this.m_lbMessage_2.Text = "%MESSAGE_2%";
			this.m_lbMessage_2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// m_progressBar_2
			// 
			this.m_progressBar_2.EditValue = 50;
			this.m_progressBar_2.Location = new System.Drawing.Point(13, 117);
			this.m_progressBar_2.Name = "m_progressBar_2";
			this.m_progressBar_2.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.m_progressBar_2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_progressBar_2.Properties.EndColor = System.Drawing.Color.Lime;
			this.m_progressBar_2.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.m_progressBar_2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.m_progressBar_2.Properties.Maximum = 1000;
			this.m_progressBar_2.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
			this.m_progressBar_2.Properties.ShowTitle = true;
			this.m_progressBar_2.Properties.StartColor = System.Drawing.Color.Lime;
			this.m_progressBar_2.Size = new System.Drawing.Size(487, 39);
			this.m_progressBar_2.TabIndex = 7;
			// 
			// ui_status_progress_ext
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(511, 191);
			this.ControlBox = false;
			this.Controls.Add(this.m_progressBarMarquee_2);
			this.Controls.Add(this.m_lbMessage_2);
			this.Controls.Add(this.m_progressBarMarquee_1);
			this.Controls.Add(this.m_lbCancelMessage);
			this.Controls.Add(this.m_lbMessage_1);
			this.Controls.Add(this.m_progressBar_1);
			this.Controls.Add(this.m_progressBar_2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ui_status_progress_ext";
			this.Opacity = 0.7;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ui_status_progress_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.m_progressBar_1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_progressBarMarquee_1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_progressBarMarquee_2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_progressBar_2.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Private methods

		private void m_threadActualize_DoWork(object sender, DoWorkEventArgs e)
		{
			// Cleared on entry so CloseForm waits for this loop. Each pass refreshes both bars,
			// then calls Module1.SleepWithEvents(10) before checking stopThread again.
			threadStopped = false;
			if (!stopThread)
			{
				do
				{
					Actualize();
					Module1.SleepWithEvents(10);
				} while (!stopThread);
			}
		}

		/// <summary>
		/// Raised once the DoWork loop returns; CloseForm polls this flag.
		/// </summary>
		private void m_threadActualize_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			threadStopped = true;
		}

		/// <summary>
		/// The form itself is the sender of CancelByUser, and setting stopThread also freezes the
		/// bars.
		/// </summary>
		private void ui_status_progress_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				stopThread = true;
				CancelByUser?.Invoke(this);
			}
		}

		/// <summary>
		/// Only the first marquee bar is wired to this handler, so Escape also cancels while that
		/// bar has focus.
		/// </summary>
		private void m_progressBarMarquee_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				stopThread = true;
				CancelByUser?.Invoke(this);
			}
		}

		#endregion

		private System.ComponentModel.BackgroundWorker m_threadActualize;
		private System.Windows.Forms.Label m_lbMessage_1;
		private System.Windows.Forms.Label m_lbMessage_2;
		private System.Windows.Forms.Label m_lbCancelMessage;
		private DevExpress.XtraEditors.MarqueeProgressBarControl m_progressBarMarquee_1;
		private DevExpress.XtraEditors.MarqueeProgressBarControl m_progressBarMarquee_2;
		private DevExpress.XtraEditors.ProgressBarControl m_progressBar_2;
		private DevExpress.XtraEditors.ProgressBarControl m_progressBar_1;
		/// <summary>
		/// The value fields are written by the public methods and read by the worker through
		/// Actualize.
		/// </summary>
		private uint m_progress_1_value;
		/// <summary>
		/// The min and max fields are read only in the constructor, to set the bars' first limits.
		/// </summary>
		private uint m_progress_1_min;
		private uint m_progress_1_max;
		private uint m_progress_2_value;
		private uint m_progress_2_min;
		private uint m_progress_2_max;
		/// <summary>
		/// stopThread is set by CloseForm and the Escape handlers and read by the worker loop;
		/// threadStopped starts true, turns false when DoWork begins and returns to true on
		/// completion.
		/// </summary>
		private bool stopThread;
		private bool threadStopped;
		private bool m_handle_cancel;
		private ProgressType m_type;
		private Velsalor.Application.Logging m_logger;
		private System.ComponentModel.Container components;
	}
}
