/*
 * Shows one footage group as a set of docked tabs, one per footage, and keeps every tab on the
 * same frame, speed, in/out markers and tracking state. Each tab raises its playback, marker,
 * tracking and export events to this form, and each handler passes the action on to every tab in
 * m_listUIFootages. Group state lives in one SequenceGroupParameter: the current image and the
 * set_in..set_out range. The playback worker reads and advances that parameter on its own thread
 * until m_playback_stop is set. The constructor builds the tabs and the parameter, and Dispose
 * stops any running playback before it closes the tabs and deletes the parameter.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Docking2010;

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

using Microsoft.Win32;
using Velsalor.Configuration;
using Velsalor.UI;
using Velsalor.Application;
using Velsalor.Project;
using Velsalor.Resource;


namespace Velsalor
{
    public class ui_footage_group : Form
    {
        /// <summary>
        /// Raised with this form as sender just before a group video export starts; its Stop
        /// counterpart is raised from the export's finally block, so every start is paired with a
        /// stop even when the export throws.
        /// </summary>
        public delegate void ExportVideoStartEventHandler(object sender);
        public delegate void ExportVideoStopEventHandler(object sender);
        private System.ComponentModel.IContainer components;
        private DockManager m_dockManager;
        private DevExpress.XtraBars.Docking2010.DocumentManager m_documentManager;

        /// <summary>
        /// The footage group shown here; its image count and trigger position are passed to every
        /// tab so all tabs share one frame range.
        /// </summary>
        private FootageGroup m_footage_group;
        /// <summary>
        /// Shared position and range for the whole group, written by the UI handlers and the
        /// playback worker and passed to the video export; it stays null until the constructor's
        /// try block reaches its assignment.
        /// </summary>
        private SequenceGroupParameter m_footage_group_parameter;
        private readonly List<ui_footage> m_listUIFootages;
        private Application.Logging m_logger;

        /// <summary>
        /// Hands a frame chosen during playback over to the worker: the UI thread sets the number
        /// and then the flag, and the worker takes the number on its next pass and clears the flag.
        /// </summary>
        private bool m_manual_selected;
        private Int64 m_manual_selected_image_no; 

        /// <summary>
        /// Playback settings read by the worker on each pass: direction, speed multiplier, and the
        /// stop request that ends its loop after the current pass.
        /// </summary>
        private bool m_playback_reverse;
        private double m_playback_speed;
        private bool m_playback_stop;
        private TabbedView m_tabbedView;
        private BackgroundWorker m_threadPlayBack;
        /// <summary>
        /// True while no playback run is active; the worker clears it when DoWork begins and
        /// RunWorkerCompleted sets it again after the tabs are switched back to their stopped
        /// controls.
        /// </summary>
        private bool m_thread_playback_is_stopped;

        public ui_footage_group(FootageGroup group, Application.Logging logger)
        {
            m_footage_group = group;
            m_footage_group_parameter = null;
            m_listUIFootages = new List<ui_footage>();
            m_logger = logger;
            m_manual_selected = false;
            m_manual_selected_image_no = 0;
            m_playback_reverse = false;
            m_playback_speed = 1.0;
            m_playback_stop = false;
            m_thread_playback_is_stopped = true;

            // If InitializeComponent or the tab creation throws, success stays false and the
            // finally block disposes the form before the exception leaves the constructor.
            bool success = false;
            try
            {
                InitializeComponent();

                // Create the tabbed documents
                CreateFootageTabs();

                // Initialize group parameter
                SequenceGroupParameter sequenceGroupParameter = new SequenceGroupParameter();
                m_footage_group_parameter = sequenceGroupParameter;
                m_footage_group_parameter.current_image = 0;
                // The range starts as the whole group: with 200 images, frames is 200, set_in is 0
                // and set_out is 199; a group with no images gives set_out -1.
                m_footage_group_parameter.frames = m_footage_group.NumberOfImages();
                m_footage_group_parameter.trigger_position = m_footage_group.TriggerPosition();
                m_footage_group_parameter.set_in = 0;
                m_footage_group_parameter.set_out = m_footage_group.NumberOfImages() - 1;

                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Called only from Dispose(true); the order matters, because the worker iterates
        /// m_listUIFootages and writes to the parameter, so both must outlive it.
        /// </summary>
        private void ReleaseFootageGroup()
        {
            LogMessageDebug("Close footage group '" + m_footage_group.Name() + "'.");
            // The worker only reads m_playback_stop between passes. The wait lasts until the worker
            // has completed, before the tabs it iterates are closed and the parameter is deleted.
            if (!m_thread_playback_is_stopped || m_threadPlayBack.IsBusy)
            {
                m_playback_stop = true;
                while (m_threadPlayBack.IsBusy)
                {
                    // SleepWithEvents keeps messages flowing while waiting, which lets
                    // RunWorkerCompleted and the tab updates finish before the worker reports not
                    // busy.
                    Module1.SleepWithEvents(1);
                }
            }
            CloseFootageTabs();
            Module1.DeleteParameter(ref m_footage_group_parameter);
            // Disposes the designer container, which owns the dock manager, document manager and
            // tabbed view created in InitializeComponent.
            IContainer components = this.components;

            if (components != null)
            {
                components.Dispose();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the group; the finally block still disposes the
            // base form when ReleaseFootageGroup throws.
            if (disposing)
            {
                try
                {
                    ReleaseFootageGroup();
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

        private void CloseFootageTabs()
        {
            LogMessageDebug("Close the tabbed documents for footage group '" + m_footage_group.Name() + "'.");
            // Walks the list backwards so RemoveAt never shifts an entry that has not been visited
            // yet; a null entry is removed without any tab call.
            for (int ii = m_listUIFootages.Count - 1; ii >= 0; ii -= 1)
            {
                ui_footage footage = m_listUIFootages[ii];
                if (footage != null)
                {
                    LogMessageDebug("Close the tabbed document for footage '" + footage.GetFootage().Name() + "'.");
                    // The document is removed from the tabbed view before ExternalClose is called
                    // on the footage form.
                    m_tabbedView.RemoveDocument(m_listUIFootages[ii]);
                    footage.ExternalClose();
                }
                m_listUIFootages.RemoveAt(ii);
            }
        }

        private void CreateFootageTabs()
        {
            LogMessageDebug("Create the tabbed documents for footage group '" + m_footage_group.Name() + "'.");
            // Tabs are created in the group's own order, so index ii in m_listUIFootages matches
            // m_footage_group[ii].
            for (int ii = 0; ii < m_footage_group.Count; ii += 1)
            {
                // Create the form
                CreateFootageTab(m_footage_group[ii]);
            }
        }

        /// <summary>
        /// A floating dock panel named name, made ready to be docked as a tabbed document only;
        /// the footage tabs and the main window's tabs are made on it.
        /// </summary>
        internal static DockPanel AddTabPanel(DockManager dock_manager, string name)
        {
            DockPanel panel = dock_manager.AddPanel(DockingStyle.Float);
            panel.DockAsMdiDocument(false);
            panel.Text = name;
            panel.Options.AllowDockAsTabbedDocument = true;
            panel.Options.AllowDockBottom = false;
            panel.Options.AllowDockLeft = false;
            panel.Options.AllowDockFill = true;
            panel.Options.AllowDockRight = false;
            panel.Options.AllowDockTop = false;
            panel.Options.AllowFloating = true;
            panel.Options.FloatOnDblClick = false;
            panel.Options.ShowCloseButton = false;
            panel.Options.ShowMaximizeButton = true;
            // Set after the options above, so docking as a tabbed document is already allowed when
            // it is applied.
            panel.DockedAsTabbedDocument = true;
            return panel;
        }

        /// <summary>
        /// Builds one tab: a floating panel from AddTabPanel, a ui_footage form inside it, and a
        /// document in the tabbed view made from the panel's float form.
        /// </summary>
        private void CreateFootageTab(Footage footage)
        {
            LogMessageDebug("Create the tabbed document for footage '" + footage.Name() + "'.");
            ui_footage ui_footage;
            DockPanel panel;
            Document document;
            string name = footage.Name();

            // prepare panel
            panel = AddTabPanel(m_dockManager, name);

            // prepare form
            ui_footage = new ui_footage(footage, true, m_footage_group.NumberOfImages(), m_footage_group.TriggerPosition(), m_logger);
            // Each tab event goes to this group's handler, which then acts on all tabs, the sender
            // included; this is what keeps the tabs in step.
            ui_footage.PlayBackStartEvent += OnFootagePlayBackStart;
            ui_footage.PlayBackStopEvent += OnFootagePlayBackStop;
            ui_footage.PlayBackNextImageEvent += OnFootagePlayBackNextImage;
            ui_footage.PlayBackPrevImageEvent += OnFootagePlayBackPrevImage;
            ui_footage.PlayBackSkipToBeginEvent += OnFootagePlayBackSkipToBegin;
            ui_footage.PlayBackSkipToEndEvent += OnFootagePlayBackSkipToEnd;
            ui_footage.PlayBackSpeedChangedEvent += OnFootagePlayBackSpeedChanged;
            ui_footage.PlayBackSelectImageEvent += OnFootagePlayBackSelectImage;
            ui_footage.SetMarkerSetInEvent += OnFootageSetMarkerSetIn;
            ui_footage.SetMarkerSetOutEvent += OnFootageSetMarkerSetOut;
            ui_footage.ExportVideoEvent += OnFootageExportVideo;
            ui_footage.TrackingStartForwardEvent += OnFootageStartTrackingForward;
            ui_footage.TrackingStopEvent += OnFootageStopTracking;
            ui_footage.TrackingStartBackwardEvent += OnFootageStartTrackingBackward;
           
            // insert footage into group
            ui_footage.TopLevel = false;
            ui_footage.Dock = DockStyle.Fill;
            ui_footage.Parent = this;
            // Added to the list before it is shown, so later group handlers already include this
            // tab.
            m_listUIFootages.Add(ui_footage);

            // insert form as document
            panel.Controls.Add(ui_footage);

            // insert document
            panel.Tabbed = false;
            // The floating panel's form becomes the document and is then docked into the tabbed
            // view on the next step.
            document = (Document)m_tabbedView.AddDocument(panel.FloatForm);

            // dock the form
            m_tabbedView.Controller.Dock(document);

            // show the form
            ui_footage.Show();

            // Delay a little
            Module1.Sleep(50);

            LogMessageDebug("Creation of tabbed document for footage '" + footage.Name() + "' <DONE>.");
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.m_documentManager = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.m_tabbedView = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.m_threadPlayBack = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(m_dockManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_documentManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_tabbedView)).BeginInit();
            this.SuspendLayout();
            // 
            // dockManager
            // 
            m_dockManager.Form = this;
            m_dockManager.TopZIndexControls.AddRange(new string[] {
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
            // documentManager1
            // 
            m_documentManager.ContainerControl = this;
            m_documentManager.View = this.m_tabbedView;
            m_documentManager.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.m_tabbedView});
            // 
            // m_threadPlayBack
            // 
            this.m_threadPlayBack.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadPlayBack_DoWork);
            this.m_threadPlayBack.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadPlayBack_RunWorkerCompleted);
            // 
            // ui_footage_group
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            ClientSize = new System.Drawing.Size(1094, 823);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ui_footage_group";
            this.Text = "ui_footage_group";
            ((System.ComponentModel.ISupportInitialize)(m_dockManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_documentManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_tabbedView)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every logging helper below drops the message when no logger was passed to the
        /// constructor.
        /// </summary>
        private void LogMessageCritical(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageCritical(message);
            }
        }

        private void LogMessageDebug(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageDebug(message);
            }
        }

        private void LogMessageError(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageError(message);
            }
        }

        private void LogMessageInfo(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageInfo(message);
            }
        }

        private void LogMessageWarning(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageWarning(message);
            }
        }

        public FootageGroup GetFootageGroup()
        {
            return m_footage_group;
        }

        /// <summary>
        /// Shows the group export wizard, filled from the saved application settings, and exports
        /// at most once per call.
        /// </summary>
        public void OnFootageExportVideo(object sender, Footage footage)
        {
            LogMessageDebug("Process event 'OnFootageExportVideo' for footage group '" + m_footage_group.Name() + "'.");

            ui_export_video_group wizard = new ui_export_video_group(m_footage_group);
            wizard.MultiView(Configuration.Application.GetInstance().ExportVideoGroupMultiView());
            wizard.Color(Configuration.Application.GetInstance().ExportVideoGroupColor());
            wizard.Codec(Configuration.Application.GetInstance().ExportVideoGroupCodec());
            wizard.Overlays(Configuration.Application.GetInstance().ExportVideoGroupOverlay());
            wizard.OutputFormat(new Size(Configuration.Application.GetInstance().ExportVideoGroupOutputFormatWidth(), Configuration.Application.GetInstance().ExportVideoGroupOutputFormatHeight()));
            wizard.Path(Configuration.Application.GetInstance().ExportVideoGroupDirectory());
            wizard.FrameRateOutput(Configuration.Application.GetInstance().ExportVideoGroupFramerate());
            wizard.MaintainAspectRatio(Configuration.Application.GetInstance().ExportVideoGroupMaintainAspectRatio());
            wizard.SlowMotionFactor(Configuration.Application.GetInstance().ExportVideoGroupSlowMotionFactor());

            // The wizard is shown again after a missing or read-only folder, and the loop only
            // ends on a dialog result other than OK or after one export has run.
            while (wizard.ShowDialog() == DialogResult.OK)
            {
                Velsalor.Imaging.VideoExportDataMulti data = new Velsalor.Imaging.VideoExportDataMulti();
                data.Name(wizard.VideoName());
                data.Path(wizard.Path());
                data.CodecFOURCC(wizard.Fourcc());
                data.Overlays(wizard.Overlays());
                data.Color(wizard.Color());
                data.FramerateOutput(wizard.FrameRateOutput());
                data.MultiView(wizard.MultiView());
                Size outputSize = wizard.OutputFormat();
                data.OutputFormat(outputSize);
                data.Footages(wizard.Sequences());
                data.SlowMotionFactor(wizard.SlowMotionFactor());
                LogMessageDebug("Export video group '" + m_footage_group.Name() + "'.");
                string log = "Export parameter: ";
                log += " VideoName = '" + data.Name() + "'";
                log += "; Path = '" + data.Path() + "'";
                log += "; Codec index = '" + System.Convert.ToString(data.CodecFOURCC()) + "'";
                log += "; Overlays = '" + data.Overlays() + "'";
                log += "; Color = '" + data.Color() + "'";
                log += "; Framerate = '" + System.Convert.ToString(data.FramerateOutput()) + "'";
                log += "; MultiView = '" + data.MultiView() + "'";
                log += "; Outputformat = '" + System.Convert.ToString(data.OutputWidth()) + " x " + System.Convert.ToString(data.OutputHeight()) + "'";
                // Only in multi-view mode does the log list each selected footage with its size
                // and position in the output frame.
                if (wizard.MultiView())
                {
                    for (int ii = 0; ii < data.Footages().Count; ii += 1)
                    {
                        if (data.Footages()[ii].Selected())
                        {
                            log += "; Export sequence = '" + data.Footages()[ii].Footage().Name() + "' size " + data.Footages()[ii].Width() + " x " + data.Footages()[ii].Height() + " position x = " + data.Footages()[ii].X() + " y = " + data.Footages()[ii].Y();
                        }
                    }
                }
                LogMessageDebug(log);

                if (!Directory.Exists(data.Path()))
                {
                    string caption = Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_VIDEO_FOLDER_DOESNT_EXIST_CAPTION", "Error");
                    MessageBox.Show(Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_VIDEO_FOLDER_DOESNT_EXIST_MESSAGE", "The selected folder doesn't exist."), caption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                DirectoryInfo di = new DirectoryInfo(data.Path());
                // Needs write access as well as an existing folder; either failure shows an error
                // and returns to the wizard without saving settings.
                if (!Module1.CheckDirAccessible(di, System.Security.AccessControl.FileSystemRights.Write))
                {
                    string caption = Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_VIDEO_FOLDER_NO_WRITE_ACCESS_CAPTION", "Error");
                    MessageBox.Show(Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_VIDEO_FOLDER_NO_WRITE_ACCESS_MESSAGE", "You have no write access to the selected folder."), caption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                // The form stays disabled with a wait cursor for the whole export, and the start
                // event lets the host react before any work begins.
                this.Cursor = Cursors.WaitCursor;
                this.Enabled = false;
                raise_ExportVideoStartEvent(this);
                // The settings are saved only once the folder checks pass, so the next wizard
                // opens with them; the codec is saved from the wizard's selection, while the
                // export data carries the FOURCC.
                Configuration.Application.GetInstance().ExportVideoGroupMultiView(data.MultiView());
                Configuration.Application.GetInstance().ExportVideoGroupColor(data.Color());
                Configuration.Application.GetInstance().ExportVideoGroupCodec(wizard.Codec());
                Configuration.Application.GetInstance().ExportVideoGroupOverlay(data.Overlays());
                Configuration.Application.GetInstance().ExportVideoGroupOutputFormatWidth(data.OutputWidth());
                Configuration.Application.GetInstance().ExportVideoGroupOutputFormatHeight(data.OutputHeight());
                Configuration.Application.GetInstance().ExportVideoGroupDirectory(data.Path());
                Configuration.Application.GetInstance().ExportVideoGroupFramerate(data.FramerateOutput());
                Configuration.Application.GetInstance().ExportVideoGroupMaintainAspectRatio(wizard.MaintainAspectRatio());
                Configuration.Application.GetInstance().ExportVideoGroupSlowMotionFactor(wizard.SlowMotionFactor());

                using (Velsalor.UI.Export video = new Velsalor.UI.Export())
                {
                    try
                    {
                        // The export gets the shared group parameter, so the current
                        // set_in..set_out range and current image are available to it.
                        video.Video(data, m_footage_group_parameter);
                    }
                    finally
                    {
                        // Runs even when the export throws: the data is disposed, the form is
                        // usable again, and the stop event is raised to pair with the start.
                        data.Dispose();
                        this.Enabled = true;
                        this.Cursor = Cursors.Default;
                        raise_ExportVideoStopEvent(this);
                    }
                }
                return;
            }
            LogMessageDebug("Export video for footage group '" + m_footage_group.Name() + "' canceled.");
        }
    
        /// <summary>
        /// Puts every tab into its playback controls and then starts the worker; the flags are set
        /// first because DoWork reads them as soon as it runs.
        /// </summary>
        public void OnFootagePlayBackStart(object sender, Footage footage, bool reverse)
        {
            string type = "";
            if (reverse)
            {
                type = " (Reverse)";
            }

            LogMessageDebug("Process event 'OnFootagePlayBackStart' for footage group '" + m_footage_group.Name() + "'" + type + ".");

            LogMessageDebug("Set controls for footage group '" + m_footage_group.Name() + "' to state playback start.");
            for (int ii = 0; ii < m_listUIFootages.Count; ii += 1)
            {
                m_listUIFootages[ii].SetControlsPlayBackStart();
            }

            m_playback_stop = false;
            m_playback_reverse = reverse;
            // RunWorkerAsync throws InvalidOperationException while the worker is still busy, so a
            // new start works only after the previous run has completed.
            m_threadPlayBack.RunWorkerAsync();
        }

        public void OnFootagePlayBackStop(object sender, Footage footage)
        {
            LogMessageDebug("Stop playback thread for footage group '" + m_footage_group.Name() + "'.");

            // Only requests the stop: the worker finishes its current pass, including the wait for
            // all tabs, and RunWorkerCompleted then resets the controls.
            m_playback_stop = true;
        }

        /// <summary>
        /// Step, skip, speed and tracking handlers each apply the same action to every tab in list
        /// order; the group parameter is changed here only by select and marker events.
        /// </summary>
        public void OnFootagePlayBackNextImage(object sender, Footage footage)
        {
            LogMessageDebug( "Process event 'OnFootagePlayBackNextImage' for footage group '" + m_footage_group.Name() + "'." );

            for (int ii = 0; ii < m_listUIFootages.Count; ii += 1)
            {
                m_listUIFootages[ii].NextImage();
            }
        }

        public void OnFootagePlayBackPrevImage(object sender, Footage footage)
        {
            LogMessageDebug( "Process event 'OnFootagePlayBackPrevImage' for footage group '" + m_footage_group.Name() + "'." );

            for (int ii = 0; ii < m_listUIFootages.Count; ii += 1)
            {
                m_listUIFootages[ii].PrevImage();
            }
        }

        public void OnFootagePlayBackSelectImage(object sender, int image_no)
        {
            LogMessageDebug("Process event 'OnFootagePlayBackSelectImage' for footage group '" + m_footage_group.Name() + "'.");

            // When stopped, the frame is applied at once to the parameter and all tabs; during
            // playback the worker owns the position, so the frame is only handed over.
            if (m_thread_playback_is_stopped)
            {
                m_footage_group_parameter.current_image = image_no;
                for (int ii = 0; ii < m_listUIFootages.Count; ii += 1)
                {
                    m_listUIFootages[ii].SetCurrentImageNo(image_no);
                }
            }
            else
            {
                m_manual_selected = true;
                m_manual_selected_image_no = image_no;
            }
        }
    
        public void OnFootagePlayBackSkipToBegin(object sender, Footage footage)
        {
            LogMessageDebug("Process event 'OnFootagePlayBackSkipToBegin' for footage group '" + m_footage_group.Name() + "'.");

            for (int ii = 0; ii < m_listUIFootages.Count; ii += 1)
            {
                m_listUIFootages[ii].SkipToBegin();
            }
        }

        public void OnFootagePlayBackSkipToEnd(object sender, Footage footage)
        {
            LogMessageDebug("Process event 'OnFootagePlayBackSkipToEnd' for footage group '" + m_footage_group.Name() + "'.");

            for (int ii = 0; ii < m_listUIFootages.Count; ii += 1)
            {
                m_listUIFootages[ii].SkipToEnd();
            }
        }

        public void OnFootagePlayBackSpeedChanged(object sender, Footage footage, double speed)
        {
            LogMessageDebug("Process event 'OnFootagePlayBackSpeedChanged' for footage group '" + m_footage_group.Name() + "' new speed is '" + speed + "'.");
            
            // Stored for the worker, which reads it when it computes the step for the next pass,
            // so a change applies without restarting playback.
            m_playback_speed = speed;
            for (int ii = 0; ii < m_listUIFootages.Count; ii += 1)
            {
                m_listUIFootages[ii].SetPlayBackSpeed(speed);
            }
        }

        public void OnFootageSetMarkerSetIn(object sender, Footage footage, int image_no)
        {
            LogMessageDebug( "Process event 'OnFootageSetMarkerSetIn' for footage group '" + m_footage_group.Name() + "'." );

            // The group parameter keeps the marker as well, because the worker wraps at set_in and
            // set_out and the export receives the same parameter.
            m_footage_group_parameter.set_in = image_no;

            for (int ii = 0; ii < m_listUIFootages.Count; ii += 1)
            {
                m_listUIFootages[ii].SetMarkerSetIn((uint)image_no);
            }
        }

        public void OnFootageSetMarkerSetOut(object sender, Footage footage, int image_no)
        {
            LogMessageDebug( "Process event 'OnFootageSetMarkerSetOut' for footage group '" + m_footage_group.Name() + "'." );

            m_footage_group_parameter.set_out = image_no;

            for (int ii = 0; ii < m_listUIFootages.Count; ii += 1)
            {
                m_listUIFootages[ii].SetMarkerSetOut((uint)image_no);
            }
        }

        public void OnFootageStartTrackingForward(object sender, Footage footage)
        {
            for (int ii = 0; ii < m_listUIFootages.Count; ii++)
            {
                // The argument is false for forward tracking here and true in the backward handler
                // below.
                m_listUIFootages[ii].TrackingStart(false);
            }
        }

        public void OnFootageStopTracking(object sender, Footage footage)
        {
            for (int ii = 0; ii < m_listUIFootages.Count; ii++)
            {
                m_listUIFootages[ii].TrackingStop();
            }
        }

        public void OnFootageStartTrackingBackward(object sender, Footage footage)
        {
            for (int ii = 0; ii < m_listUIFootages.Count; ii++)
            {
                m_listUIFootages[ii].TrackingStart(true);
            }
        }

        /// <summary>
        /// Runs on the worker thread: each pass picks the next frame, sends it to every tab, waits
        /// until all tabs show it, then sizes the next step from the time the pass took.
        /// </summary>
        private void m_threadPlayBack_DoWork(object sender, DoWorkEventArgs e)
        {
            LogMessageDebug("Start playback thread for footage group '" + m_footage_group.Name() + "'.");

            // Zero for the first pass, so playback begins by showing the current image without
            // moving.
            double frame_count = 0.0;
            Int64 frame_count_diff;
            m_thread_playback_is_stopped = false;
            double current_frame = m_footage_group_parameter.current_image;
            // A stop requested before the worker started skips the loop entirely, and
            // RunWorkerCompleted still resets the controls.
            if (!m_playback_stop)
            {
                do
                {
                    int tick_count = Environment.TickCount;

                    
                    // Handle manual selection
                    if (m_manual_selected)
                    {
                        current_frame = m_manual_selected_image_no;
                        m_manual_selected = false;
                    }
                    // Continue auto progress
                    else if (m_playback_reverse)
                    {
                        // Reverse rounds up, so a fractional position counts as the higher frame:
                        // 12.0 minus 4.0 is 8, below a set_in of 10, which wraps to a set_out of
                        // 50.
                        current_frame -= frame_count;
                        SequenceGroupParameter footage_parameter = m_footage_group_parameter;
                        // The range check reads the new current_frame, so leaving the
                        // set_in..set_out range wraps in the same pass.
                        frame_count_diff = (Int64)Math.Ceiling(current_frame);
                        if (frame_count_diff < footage_parameter.set_in || frame_count_diff > footage_parameter.set_out)
                        {
                            current_frame = footage_parameter.set_out;
                        }

                        m_footage_group_parameter.current_image = (Int64)Math.Ceiling(current_frame);
                    }
                    else
                    {
                        // Forward rounds down: with set_in 10 and set_out 50, 49.5 plus 4.0 gives
                        // 53.5, floor 53 is past set_out, so playback wraps to 10; the fraction
                        // carries over between passes.
                        current_frame += frame_count;
                        SequenceGroupParameter footage_parameter = m_footage_group_parameter;
                        frame_count_diff = (Int64)Math.Floor(current_frame);
                        if (frame_count_diff > footage_parameter.set_out || frame_count_diff < footage_parameter.set_in)
                        {
                            current_frame = footage_parameter.set_in;
                        }

                        m_footage_group_parameter.current_image = (Int64)Math.Floor(current_frame);
                    }

                    // Sent the new image to all footages
                    for (int ii = 0; ii < m_listUIFootages.Count; ii += 1)
                    {
                        m_listUIFootages[ii].SetCurrentImageNo((int)m_footage_group_parameter.current_image);
                    }

                    // Wait until the image is shown on all footages
                    bool all_images_shown;
                    // Polls every tab at 1 ms intervals, so the pass time includes the slowest
                    // tab's display time.
                    do
                    {
                        all_images_shown = true;
                        for (int ii = 0; ii < m_listUIFootages.Count; ii += 1)
                        {
                            all_images_shown &= m_listUIFootages[ii].ImageShown();
                        }
                        Module1.Sleep(1);
                    }
                    while (!all_images_shown);
                    // Frames per second of this pass: a 40 ms pass gives 1000 / 40 = 25.
                    double frame_rate = 1000.0 / (Environment.TickCount - tick_count);

                    // Equal to speed × elapsed ms / 10, so at speed 1.0 a 40 ms pass moves 4
                    // frames, which plays about 100 frames per second whatever the display rate.
                    frame_count = m_playback_speed * (100.0 / frame_rate);
                }
                while (!m_playback_stop);
            }
        }

        /// <summary>
        /// Raised by the BackgroundWorker after DoWork returns; the tabs get their stopped controls
        /// first, and the stopped flag is set last.
        /// </summary>
        private void m_threadPlayBack_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LogMessageDebug("Playback thread for footage group '" + m_footage_group.Name() + "' is stopped.");
            LogMessageDebug("Set controls for footage group '" + m_footage_group.Name() + "' to state playback stopped.");
            for (int ii = 0; ii < m_listUIFootages.Count; ii += 1)
            {
                m_listUIFootages[ii].SetControlsPlayBackStop();
            }
            m_thread_playback_is_stopped = true;
        }

        public event ExportVideoStartEventHandler ExportVideoStartEvent;

        protected void raise_ExportVideoStartEvent(object value0)
        {
            // The handler is copied into a local first, so a listener removed between the null
            // check and the call cannot leave a null delegate to invoke.
            ExportVideoStartEventHandler handler = ExportVideoStartEvent;
            if (handler != null)
            {
                handler( value0 );
            }
        }
    
        public event ExportVideoStopEventHandler ExportVideoStopEvent;
    
        protected void raise_ExportVideoStopEvent(object value0)
        {
            // Same copy-then-check pattern as the start event; called from the export's finally
            // block, so it runs even when the export fails.
            ExportVideoStopEventHandler handler = ExportVideoStopEvent;
            if (handler != null)
            {
                handler( value0 );
            }
        }
    }
}
