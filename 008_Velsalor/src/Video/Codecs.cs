using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Velsalor.Video
{
    using Convert = System.Convert;
    public class CodecData
    {
        #region **** members
        public string name;
        public string description;
        /// <summary>
        /// FOURCC code in string format 
        /// </summary>
        public string fourcc_str;
        /// <summary>
        /// FOURCC code type in string format 
        /// </summary>
        public string fourcc_type_str;
        /// <summary>
        /// FOURCC code in UINT format 
        /// </summary>
        public UInt32 fourcc;
        /// <summary>
        /// FOURCC code type in UINT format 
        /// </summary>
        public UInt32 fourcc_type;
        public UInt32 version;
        public UInt32 version_icm;
        public bool flag_compress_frames;
        public bool flag_crunch;
        public bool flag_draw;
        public bool flag_fast_temporal_compression;
        public bool flag_fast_temporal_decompression;
        public bool flag_quality;
        public bool flag_inter_frame_compression;
        #endregion
        #region **** override functions
        public override string ToString()
        {
            return description;
        }
        #endregion
    }
    public partial class Codecs : IDisposable
    {
        private const UInt32 ICCONFIGURE = 0x500A;
        private const UInt32 ICCONFIGURE_QUERY = 1;

        [DllImport("msvfw32.dll")]
        private static extern IntPtr ICOpen(UInt32 fccType, UInt32 fccHandler, UInt32 wMode);
        [DllImport("msvfw32.dll")]
        private static extern int ICSendMessage(IntPtr hic, UInt32 msg, UInt32 dw1, UInt32 dw2);
        [DllImport("msvfw32.dll")]
        private static extern IntPtr ICClose(IntPtr hic);

        private List<CodecData> m_codecs;

        public Codecs()
        {
            m_codecs = null;
            m_codecs = new List<CodecData>();
        }

        /// <summary>
        /// Search installed codecs
        /// </summary>
        /// <returns>Number of found codecs</returns>
        public int Search()
        {
            return Search(CodecType.Compress);
        }
        /// <summary>
        /// Returns the list of found codec data.
        /// </summary>
        /// <returns></returns>
        public List<CodecData> GetCodecList()
        {
            return m_codecs;
        }
        /// <summary>
        /// Open a configure dialog of the video codec that match to the given codec data.  
        /// </summary>
        /// <param name="data">Parameter data that must contain the FourCC information</param>
        public void OpenConfigureDialog(CodecData data)
        {
            if (data != null && HasDialog(data))
            {
                // The codec is always opened in Compress mode, whatever type was stored when it
                // was found.
                IntPtr codec_handle = ICOpen(data.fourcc_type, data.fourcc, Convert.ToUInt32(CodecType.Compress));
                // Passing 0xFFFFFFFF with ICCONFIGURE_QUERY only asks whether a settings dialog
                // exists; a result of 0 means it does. Only then is the message resent with zeros
                // to show the dialog.
                if (ICSendMessage(codec_handle, ICCONFIGURE, 0xFFFFFFFF, ICCONFIGURE_QUERY) == 0)
                {
                    ICSendMessage(codec_handle, ICCONFIGURE, 0, 0);
                }
                // The handle is closed even when the codec has no dialog, so each call opens and
                // releases its own handle.
                ICClose(codec_handle);
            }
        }
        /// <summary>
        /// Open a configure dialog of the video codec that match to the given FourCC code.  
        /// </summary>
        /// <param name="fourcc">FourCC code of the codec</param>
        public void OpenConfigureDialog(UInt32 fourcc)
        {
            // An empty list triggers a search first, so this overload works before Search has been
            // called. If nothing is installed, the call does nothing.
            if(m_codecs.Count == 0) Search(CodecType.Compress);

            if (m_codecs.Count != 0)
            {
                for (int cn = 0; cn < m_codecs.Count; cn++)
                {
                    CodecData data = m_codecs[cn];
                    // Only the first codec whose code matches is configured; the break stops later
                    // duplicates from opening a second dialog.
                    if (data.fourcc == fourcc && HasDialog(data))
                    {
                        IntPtr codec_handle = ICOpen(data.fourcc_type, (uint)data.fourcc, Convert.ToUInt32(CodecType.Compress));
                        if (ICSendMessage(codec_handle, ICCONFIGURE, 0xFFFFFFFF, ICCONFIGURE_QUERY) == 0)
                        {
                            ICSendMessage(codec_handle, ICCONFIGURE, 0, 0);
                        }
                        ICClose(codec_handle);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Checks if the video codec that match to the given codec data is configurable. 'Configurable' means that the codec 
        /// supports a configuration dialog.
        /// </summary>
        /// <param name="data">Parameter data that must contain the FourCC information</param>
        /// <returns>True = supported, False = Not supported</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Configurable(CodecData data)
        {
            bool result = false;
            if (data != null && HasDialog(data))
            {
                IntPtr codec_handle = ICOpen(data.fourcc_type, (UInt32)data.fourcc, Convert.ToUInt32(CodecType.Compress));
                // The same query as in OpenConfigureDialog; the dialog itself is never shown here.
                if (ICSendMessage(codec_handle, ICCONFIGURE, 0xFFFFFFFF, ICCONFIGURE_QUERY) == 0) result = true;
                ICClose(codec_handle);
            }
            return result;
        }
        /// <summary>
        /// The low byte becomes the first character, so 0x64697678 reads as "xvid". Always returns
        /// exactly four characters, including any zero bytes.
        /// </summary>
        private String DecodeFOURCC(UInt32 fourcc)
        {
            String Str = null;
            int n = 4;
            do
            {
                Str += (char)((uint)(fourcc & 0xFF));
                fourcc >>= 8;
                --n;
            } while (n > 0);
            return Str;
        }
        private UInt32 EncodeFOURCC(string fourcc_str)
        {
            UInt32 res = 0;
            // Codes shorter than four characters are padded with spaces, so "DX5" is treated as
            // "DX5 ". Longer strings keep only their first four characters, and a null string
            // throws.
            if (fourcc_str.Length < 4)
            {
                do
                {
                    fourcc_str += " ";
                } while (fourcc_str.Length < 4);
            }
            // Building from the last character down places the first character in the low byte,
            // which mirrors DecodeFOURCC.
            for (int n = 3; n >= 0; n--)
                res = (UInt32)Convert.ToInt32(fourcc_str[n]) | (UInt32)(res << 8);

            return res;
        }
        /// <summary>
        /// Only the managed list is released here; no codec handle stays open between calls, so
        /// nothing needs freeing on the finalizer path.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                this.ReleaseCodecs();
            }
            return;
        }


        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }

        /// <summary>
        /// Entries are removed from the end, so no elements shift while the list empties.
        /// Afterwards the field is null, and this object can no longer search or look up codecs.
        /// </summary>
        private void ReleaseCodecs()
        {
            if (this.m_codecs != null)
            {
                if (this.m_codecs.Count > 0)
                {
                    do
                    {
                        System.IDisposable codecDisposable = (this.m_codecs[(this.m_codecs.Count - 1)] as System.IDisposable);
                        if (codecDisposable != null)
                        {
                            codecDisposable.Dispose();
                        }
                        this.m_codecs.RemoveAt((this.m_codecs.Count - 1));
                    }
                    while (this.m_codecs.Count > 0);
                }
                if (this.m_codecs.Count == 0)
                {
                    System.IDisposable listDisposable = (this.m_codecs as System.IDisposable);
                    if (listDisposable != null)
                    {
                        listDisposable.Dispose();
                    }
                    this.m_codecs = null;
                }
            }
            return;
        }
    }
}
