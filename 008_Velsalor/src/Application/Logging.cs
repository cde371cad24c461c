namespace Velsalor.Application
{
    /// <summary>
    /// The program's logger as the forms and the settings call it: the Logger with LogMessage* names.
    /// </summary>
    public class Logging : global::Velsalor.Logging.Logger
    {
        public Logging(string path, string file_name) : base(path, file_name) { }

        public void LogMessageDebug(string message) { Debug(message); }

        public void LogMessageInfo(string message) { Info(message); }

        public void LogMessageWarning(string message) { Warning(message); }

        public void LogMessageError(string message) { Error(message); }

        public void LogMessageCritical(string message) { Critical(message); }
    }
}
