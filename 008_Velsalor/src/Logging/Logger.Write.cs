using System;
using System.IO;
using System.Text;

namespace Velsalor.Logging
{
    public partial class Logger
    {
        /// <summary>
        /// Appends text to the log file. Past FileSize MB the file becomes file.1, older ones move up, and
        /// no more than FileNumber files are kept.
        /// </summary>
        private void Write(string text)
        {
            lock (this)
            {
                if (m_file == null)
                    return;

                m_file.Seek(0, SeekOrigin.End);
                byte[] data = Encoding.UTF8.GetBytes(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + text);
                m_file.Write(data, 0, data.Length);
                m_file.Flush();

                if (m_file.Length >= (long)m_size * 1024 * 1024)
                    Rotate();
            }
        }

        private void Rotate()
        {
            string file = m_path + "\\" + m_fileName;
            m_file.Close();

            for (int index = m_number - 1; index >= 1; --index)
            {
                string older = file + "." + index;
                if (index == m_number - 1 && File.Exists(older))
                    File.Delete(older);
                else if (File.Exists(older))
                    File.Move(older, file + "." + (index + 1));
            }

            if (m_number > 1)
                File.Move(file, file + ".1");
            m_file = File.Create(file);
        }
    }
}
