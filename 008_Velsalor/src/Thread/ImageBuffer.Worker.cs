using System;
using System.ComponentModel;

namespace Velsalor.Thread
{
    public partial class ImageBuffer
    {
        private readonly object m_lockFrame = new object();
        private byte[] m_frame;
        private int m_frameWidth;
        private int m_frameHeight;
        private long m_frameNumber;

        /// <summary>
        /// Until cancelled, takes over the frame values of the grabber every 10 ms while it
        /// acquires (Module1.UpdateFrameBuffer), and the frame its board filled (TakeFrame).
        /// </summary>
        private unsafe void BufferProcessingDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            while (!worker.CancellationPending)
            {
                Velsalor.Device.FrameGrabberAS* grabber = (Velsalor.Device.FrameGrabberAS*)m_FG;
                if (grabber != null && Module1.IsAcquiring(grabber))
                {
                    Module1.UpdateFrameBuffer(grabber);
                    TakeFrame(*(int*)((byte*)grabber + 152));
                }
                System.Threading.Thread.Sleep(10);
            }
            e.Cancel = true;
        }

        private void BufferProcessingDone(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// The buffer the board filled, if one is (PHX_BUFFER_GET), becomes the last frame at 8 bits
        /// a pixel (10-bit values lose their two lowest bits); the buffer then goes back to the
        /// board (PHX_BUFFER_RELEASE) to be filled again.
        /// </summary>
        private unsafe void TakeFrame(int handle)
        {
            stImageBuff buffer;
            if (Module1.PHX_StreamRead((uint)handle, etAcq.PHX_BUFFER_GET, &buffer) != eStat.PHX_OK)
            {
                return;
            }
            int width = 0, height = 0, depth = 0;
            Module1.PHX_ParameterGet((uint)handle, etParam.CAM_ACTIVE_XLENGTH, &width);
            Module1.PHX_ParameterGet((uint)handle, etParam.CAM_ACTIVE_YLENGTH, &height);
            Module1.PHX_ParameterGet((uint)handle, etParam.CAM_SRC_DEPTH, &depth);
            byte[] frame = new byte[width * height];
            byte* pixels = (byte*)buffer.pvAddress;
            for (int i = 0; i < frame.Length; i++)
            {
                frame[i] = depth > 8 ? (byte)((pixels[2 * i] | pixels[2 * i + 1] << 8) >> (depth - 8)) : pixels[i];
            }
            Module1.PHX_StreamRead((uint)handle, etAcq.PHX_BUFFER_RELEASE, &buffer);
            lock (m_lockFrame)
            {
                m_frame = frame;
                m_frameWidth = width;
                m_frameHeight = height;
                m_frameNumber++;
            }
        }

        /// <summary>
        /// Copies the last frame into pixels when it is width x height; its number (from 1), or 0
        /// when there is no such frame.
        /// </summary>
        public unsafe long ReadFrame(byte* pixels, int width, int height)
        {
            lock (m_lockFrame)
            {
                if (m_frame == null || m_frameWidth != width || m_frameHeight != height)
                {
                    return 0;
                }
                System.Runtime.InteropServices.Marshal.Copy(m_frame, 0, (IntPtr)pixels, m_frame.Length);
                return m_frameNumber;
            }
        }
    }
}
