using System;
using System.IO;
using Velsalor.Resource;

namespace Velsalor
{
    /// <summary>
    /// The program's start: logger, settings, language, then the splash screen.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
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

            System.Windows.Forms.Application.Run(splash);

            Configuration.Application.Delete();
            Localization.Delete();
            logger.Dispose();
        }
    }
}
