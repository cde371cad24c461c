using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Velsalor.Device.Camera;
using Velsalor.Resource;

namespace Velsalor
{
    /// <summary>
    /// The program's start: logger, settings and language; the splash screen while the devices are
    /// searched; the start project; the main window; on exit the singletons are released.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static unsafe void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();

            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Velsalor");
            Application.Logging logger = new Application.Logging(folder, "Velsalor.log");

            Configuration.Application settings = Configuration.Application.GetInstance();
            settings.Logger(logger);
            Localization.Init(settings.Language(), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Velsalor.Resource.resources"));

            ui_splashscreen splash = new ui_splashscreen(logger);
            splash.Show();
            splash.SetStatusMessage(Localization.GetString("RSTR_STARTING", "Starting ..."));
            System.Windows.Forms.Application.DoEvents();

            CamSystem* system = Module1.CreateCamSystem(logger);
            List<ConnectionData> cameras = SearchDevices(system, splash.SetStatusMessage);

            Project.Project project = OpenStartProject((ProjectStartMode)settings.StartModeProject(), splash, logger);

            ui_main main = new ui_main(system, logger);
            main.ShowDevices(cameras);
            if (project != null)
            {
                main.ShowProject(project);
            }
            splash.Close();
            splash.Dispose();

            System.Windows.Forms.Application.Run(main);

            main.Dispose();
            Module1.DestroyCamSystem(system);
            Release(logger);
        }

        /// <summary>
        /// Searches the cameras of the series the settings name and the SSD drives; the status
        /// callback shows each step. Returns the cameras found; the drives go into the CamSystem.
        /// </summary>
        internal static unsafe List<ConnectionData> SearchDevices(CamSystem* system, DelegateStatusMessage status)
        {
            List<ConnectionData> cameras = new List<ConnectionData>();
            Module1.SearchCameras(system, status, cameras);
            Module1.SearchDrives(system, status);
            return cameras;
        }

        /// <summary>
        /// The project the start mode asks for: none, a new one named in ui_project_new, or the one
        /// opened last. Null when there is none or it cannot be made or read.
        /// </summary>
        internal static Project.Project OpenStartProject(ProjectStartMode mode, IWin32Window owner, Application.Logging logger)
        {
            switch (mode)
            {
                case ProjectStartMode.New:
                    using (ui_project_new dialog = new ui_project_new())
                    {
                        return NewProject(dialog, owner, logger);
                    }

                case ProjectStartMode.Last:
                    return OpenProject(Configuration.Application.GetInstance().RecentlySelectedProject(), logger);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Shows the new-project dialog and creates the project it names; null when it is cancelled.
        /// </summary>
        internal static Project.Project NewProject(ui_project_new dialog, IWin32Window owner, Application.Logging logger)
        {
            if (dialog.ShowDialog(owner) != DialogResult.OK)
            {
                return null;
            }
            return CreateProject(dialog.GetLocation(), dialog.GetName(), logger);
        }

        /// <summary>
        /// Creates the folder &lt;location&gt;\&lt;name&gt; and the project file in it. Null for an
        /// empty or invalid name, or when the folder or the file cannot be written.
        /// </summary>
        internal static Project.Project CreateProject(string location, string name, Application.Logging logger)
        {
            if (string.IsNullOrEmpty(name) || !Projects.IsValidName(name) || string.IsNullOrEmpty(location))
            {
                Log(logger, "The project name '" + name + "' is not valid.");
                return null;
            }
            Project.Project project = new Project.Project();
            project.Name(name);
            project.Path(Path.Combine(location, name));
            try
            {
                Directory.CreateDirectory(project.Path());
                if (project.Save())
                {
                    Log(logger, "Project '" + project.FullName() + "' created.");
                    return project;
                }
            }
            catch (Exception exception)
            {
                Log(logger, "Project '" + project.FullName() + "' not created: " + exception.Message);
            }
            project.Dispose();
            return null;
        }

        /// <summary>
        /// Reads a project file (&lt;folder&gt;\&lt;name&gt;.tvproj). Null when the file is missing or
        /// cannot be read.
        /// </summary>
        internal static Project.Project OpenProject(string file, Application.Logging logger)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                Log(logger, "Project file '" + file + "' not found.");
                return null;
            }
            Project.Project project = new Project.Project();
            project.Name(Path.GetFileNameWithoutExtension(file));
            project.Path(Path.GetDirectoryName(Path.GetFullPath(file)));
            try
            {
                if (project.Load() == Velsalor.Project.LoadProjectResult.OK)
                {
                    Log(logger, "Project '" + file + "' opened.");
                    return project;
                }
            }
            catch (Exception exception)
            {
                Log(logger, "Project '" + file + "' not read: " + exception.Message);
            }
            project.Dispose();
            return null;
        }

        /// <summary>
        /// On exit: the settings, the localization, the SSD drive and the logger are released.
        /// </summary>
        internal static void Release(Application.Logging logger)
        {
            Configuration.Application.Delete();
            Localization.Delete();
            Drive.SSD1900.Destroy();
            logger.Dispose();
        }

        private static void Log(Application.Logging logger, string message)
        {
            if (logger != null)
            {
                logger.LogMessageInfo(message);
            }
        }
    }
}
