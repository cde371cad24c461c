/*
 * Lists AVI codec operations. Compress starts at 1 and the next four follow it, so Decompress is 2
 * and FastCompress is 5, while Draw jumps to 8.
 */
using System;
using System.Windows.Forms;
using Velsalor.IO;
using Velsalor.Ressource;
using Velsalor.Logging;
using Velsalor.UI;
using System.Diagnostics.CodeAnalysis;
using Velsalor.Resource;

namespace Velsalor
{
    namespace Video
    {
        #region Velsalor.Video.Enums
        /// <summary>
        /// AVI Codec Type
        /// </summary>
        public enum CodecType
        {
            Compress = 1,
            Decompress,
            FastDecompress,
            Query,
            FastCompress,
            Draw = 8,
        };
        #endregion
    }
}
