using System;
using System.ComponentModel;

namespace Velsalor.Thread
{
    public partial class RecordThread
    {
        /// <summary>
        /// Until cancelled or until the grabber stops acquiring, takes over the grabber's frame
        /// values every 10 ms (Module1.UpdateFrameBuffer).
        /// </summary>
        private unsafe void ThreadRecordDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            Velsalor.Device.FrameGrabberAS* grabber = (Velsalor.Device.FrameGrabberAS*)m_FG;
            while (!worker.CancellationPending && grabber != null && Module1.IsAcquiring(grabber))
            {
                Module1.UpdateFrameBuffer(grabber);
                System.Threading.Thread.Sleep(10);
            }
            e.Cancel = worker.CancellationPending;
        }

        private void ThreadRecordDone(object sender, RunWorkerCompletedEventArgs e)
        {
        }
    }
}
