using System;
using System.Collections.Generic;

namespace Velsalor.Video
{
    /// <summary>
    /// The codecs come from the video writer, ffmpeg (through FFMpegCore), not from Windows' video
    /// codec manager: the list offers each codec of VideoWriter.Formats that the installed ffmpeg
    /// can encode. They have no settings dialog of their own.
    /// </summary>
    public partial class Codecs
    {
        /// <summary>
        /// Fills the list with the codecs the video writer can write, in VideoWriter.Formats'
        /// order, so a stored list index keeps its codec. Without ffmpeg the list stays empty.
        /// </summary>
        /// <returns>Number of found codecs</returns>
        public int Search(CodecType type)
        {
            m_codecs.Clear();
            HashSet<string> encodable = VideoWriter.EncodableCodecs();
            foreach (VideoWriter.Format format in VideoWriter.Formats)
            {
                if (encodable.Contains(format.Codec))
                {
                    CodecData data = new CodecData();
                    data.name = format.Encoder;
                    data.description = format.Description;
                    data.fourcc_str = format.Fourcc;
                    data.fourcc = EncodeFOURCC(format.Fourcc);
                    data.fourcc_type_str = "vidc";
                    data.fourcc_type = EncodeFOURCC("vidc");
                    data.flag_compress_frames = true;
                    data.flag_quality = format.Codec != "rawvideo";
                    m_codecs.Add(data);
                }
            }
            return m_codecs.Count;
        }

        /// <summary>
        /// Whether the codec has a settings dialog: the video writer's codecs have none.
        /// </summary>
        private static bool HasDialog(CodecData data)
        {
            return false;
        }
    }
}
