using System;
using System.ComponentModel;

namespace Velsalor.Thread
{
    public partial class ImageBuffer
    {
        /// <summary>
        /// Until cancelled, takes over the frame values of the grabber every 10 ms while it
        /// acquires (Module1.UpdateFrameBuffer).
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
                }
                System.Threading.Thread.Sleep(10);
            }
            e.Cancel = true;
        }

        private void BufferProcessingDone(object sender, RunWorkerCompletedEventArgs e)
        {
        }
    }
}
