using System;
using System.IO;
using System.Text;

namespace Velsalor.Project
{
    public partial class Footage
    {
        /// <summary>
        /// Takes over the processing parameter a footage is saved with; as ProcessingParameter, the
        /// one it replaces is disposed.
        /// </summary>
        public void SetProcessingParameter(ProcessingParameter processingParameter)
        {
            ProcessingParameter(processingParameter);
        }

        /// <summary>
        /// Appends one frame to the sequence file in the record layout GetImage reads: the 8-byte
        /// time marker, then size bytes of the image. The footage's folder is made when it is
        /// missing. The file is opened for each frame and closed after it, so no handle stays open
        /// between frames and a footage deleted after a cancelled save leaves no open file behind.
        /// False when the image is missing or the file cannot be written.
        /// </summary>
        public unsafe Boolean Write(byte* image, UInt32 size, UInt64 time_marker)
        {
            if (image == null || String.IsNullOrEmpty(m_sequenceFile))
            {
                return false;
            }
            string folder = Path.GetDirectoryName(m_sequenceFile.Replace('\\', Path.DirectorySeparatorChar));
            if (!String.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            Boolean written = false;
            byte[] path = Encoding.UTF8.GetBytes(m_sequenceFile + "\0");
            _iobuf* file = null;
            fixed (byte* p_path = path)
            fixed (byte* p_mode = Encoding.ASCII.GetBytes("ab\0"))
            {
                if (global::Module1.fopen_s(&file, (sbyte*)p_path, (sbyte*)p_mode) != 0)
                {
                    return false;
                }
            }
            try
            {
                UInt64 marker = time_marker;
                written = global::Module1.fwrite(&marker, 8, 1, file) == 1 && global::Module1.fwrite(image, 1, size, file) == size;
            }
            finally
            {
                global::Module1.fclose(file);
            }
            return written;
        }
    }
}
