/*
 * Writes leveled text messages to a log file. The constructor builds the file path, creates the
 * directory and file when needed, and keeps the open stream. Each level method checks the
 * configured threshold and passes a tagged line to Write. Dispose closes the stream, so it should
 * be the last call made on the logger.
 */
using System;
using System.IO;

namespace Velsalor.Logging
{
    public partial class Logger : IDisposable
    {
        private string m_fileName;
        private string m_path;
        private ushort m_size;
        private ushort m_number;
        /// <summary>
        /// Starts at ERROR. A message is written only when this value is not greater than the
        /// message's own level in LogLevel's ordering.
        /// </summary>
        private LogLevel m_level;
        private FileStream m_file;

        public Logger(String path, String file_name)
        {
            m_fileName = file_name;
            m_path = path;
            m_size = 5;
            m_number = 10;
            m_level = LogLevel.ERROR;
            m_file = null;

            // An empty file name leaves m_file null, so no directory or file is touched.
            if (file_name != "")
            {
                // The parts are joined with a backslash; for example, path "logs" and name
                // "app.log" give "logs\app.log".
                string file = m_path + "\\" + m_fileName;

                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                if (!File.Exists(file))
                {
                    m_file = File.Create(file);
                }
                else
                {
                    // The existing file is opened for writing only, while other handles may still
                    // read it.
                    m_file = File.Open(file, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
                }
            }
        }

        public void Debug(String message)
        {
            // Each level method prefixes its tag and appends a newline, so Debug("x") writes
            // "<DEBUG>: x" followed by Environment.NewLine.
            if (m_level <= LogLevel.DEBUG)
                Write("<DEBUG>: " + message + Environment.NewLine);
        }

        public void Info(String message)
        {
            if (m_level <= LogLevel.INFO)
                Write("<INFO>: " + message + Environment.NewLine);
        }

        public void Warning(String message)
        {
            if (m_level <= LogLevel.WARNING)
                Write("<WARNING>: " + message + Environment.NewLine);
        }

        public void Error(String message)
        {
            if (m_level <= LogLevel.ERROR)
                Write("<ERROR>: " + message + Environment.NewLine);
        }

        public void Critical(String message)
        {
            if (m_level <= LogLevel.CRITICAL)
                Write("<CRITICAL>: " + message + Environment.NewLine);
        }

        public string Path { get { return m_path; } }

        public string FileName { get { return m_fileName; } }

        public LogLevel Level
        {
            set { m_level = value; }
            get { return m_level; }
        }

        public string LevelName
        {
            get
            {
                // Stays null when m_level holds a value outside the five named cases.
                string value = null;

                switch (m_level)
                {
                    case LogLevel.DEBUG:
                        value = "Debug";
                        break;
                    case LogLevel.INFO:
                        value = "Info";
                        break;
                    case LogLevel.WARNING:
                        value = "Warning";
                        break;
                    case LogLevel.ERROR:
                        value = "Error";
                        break;
                    case LogLevel.CRITICAL:
                        value = "Critical";
                        break;
                    default:
                        break;
                }
                return value;
            }
        }

        public ushort FileNumber
        {
            set { m_number = value; }
            get { return m_number; }
        }

        public ushort FileSize
        {
            set { m_size = value; }
            get { return m_size; }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Setting the stream to null after Close makes a repeated Dispose do nothing. With
            // disposing false, nothing is released.
            if (disposing && m_file != null)
            {
                m_file.Close();
                m_file = null;
            }
        }
    }
}
