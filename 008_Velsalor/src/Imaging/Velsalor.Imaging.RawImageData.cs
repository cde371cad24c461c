/*
 * Owns one unmanaged buffer for a raw camera frame, along with its resolution, bit depth, colour
 * format and Bayer pattern. The constructor sizes the buffer and allocates it through
 * BufferManager.AllocMem when both resolutions are positive, and Dispose returns it through
 * FreeMem. DataPointer hands out the raw pointer, which is valid only until the object is
 * disposed.
 */
#region Using Directives

using System;
using Velsalor.Device.Camera;

using Velsalor.DeviceList;

#endregion

namespace Velsalor.Imaging {
    public unsafe class RawImageData : IDisposable {
        //
        // fields
        //
        unsafe private SByte* m_buffer;
        int m_buffer_size;
        int m_res_x;
        int m_res_y;

        Device.Camera.ImageFormat    m_bit_depth;
        ColorFormat    m_color_format;
        BayerFormat    m_bayer_format;

        unsafe public RawImageData (    int res_x, int res_y
                                        , Device.Camera.ImageFormat bit_depth
                                        , ColorFormat   color_format
                                        , BayerFormat   bayer_format
                                        ) {

            m_buffer        = null;
            m_buffer_size   = 0;
            m_res_x         = res_x;
            m_res_y         = res_y;
            m_bit_depth     = bit_depth;
            m_color_format  = color_format;
            m_bayer_format  = bayer_format;

            // A zero or negative size skips allocation, leaving a null pointer and a DataSize of
            // 0.
            if (m_res_x > 0 && m_res_y > 0) {

                // Packed 10-bit takes 1.25 bytes per pixel, four pixels in five bytes. The other
                // listed formats, and any format not listed, leave the factor at 1.0.
                double factor   = 1.0;
                switch ( m_bit_depth ) {

                    case Device.Camera.ImageFormat.IMAGE_PACKED_10_BIT:

                        factor = 1.25;
                        break;

                    case Device.Camera.ImageFormat.IMAGE_8_BIT:
                    case Device.Camera.ImageFormat.IMAGE_12_BIT:
                    case Device.Camera.ImageFormat.IMAGE_16_BIT:
                    case Device.Camera.ImageFormat.IMAGE_NONE:
                    case Device.Camera.ImageFormat.IMAGE_UNKNOWN:

                        factor = 1.0;
                        break;
                }

                // Example: 1280 x 1024 packed 10-bit gives 1,310,720 x 1.25 = 1,638,400 bytes.
                // Ceiling rounds up a fractional result, so 3 x 1 pixels give 3.75 and then 4
                // bytes.
                int nBufferSize = (int)Math.Ceiling((uint)(res_x * res_y) * factor);

                m_buffer_size = nBufferSize;
                m_buffer = (SByte *)Velsalor.Device.Buffering.BufferManager.AllocMem ( (uint)nBufferSize );
            }
        } // constructor


        private void DisposeManaged() {

            // The pointer is cleared after it is freed, so a second Dispose finds null and does
            // nothing.
            if (m_buffer != null) {

                Velsalor.Device.Buffering.BufferManager.FreeMem ( (void *)m_buffer );
                m_buffer = null;
            }
        } // DisposeManaged

        /// <summary>
        /// Null when nothing was allocated; callers must not use the pointer after Dispose.
        /// </summary>
        unsafe public SByte* DataPointer () {

            return m_buffer;
        }

        public Device.Camera.ImageFormat BitDepth () {

            return m_bit_depth;
        }

        public ColorFormat ColorFormat () {

            return m_color_format;
        }

        public BayerFormat BayerFormat () {

            return m_bayer_format;
        }

        public int ResolutionX () {

            return m_res_x;
        }

        public int ResolutionY () {

            return m_res_y;
        }

        /// <summary>
        /// The byte count computed in the constructor, which can differ from width times height.
        /// </summary>
        public int DataSize () {

            return m_buffer_size;
        }

#region IDisposable implementation

    protected virtual void Dispose (bool is_disposing) {

        if (is_disposing) {

            DisposeManaged();
        }
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
#endregion IDisposable implementation

} // class RawImageData

} // namespace
