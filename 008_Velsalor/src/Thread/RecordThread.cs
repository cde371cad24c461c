/*
 * Owns a BackgroundWorker for recording with a frame grabber; the constructor wires it up but does
 * not start it. ThreadRecordRunWorkerAsync starts it, and ThreadRecordCancelAsync only requests
 * cancellation and returns at once. Disposal requests cancellation and then waits until the worker
 * stops.
 */
using System;
using System.ComponentModel;

namespace Velsalor.Thread
{
    public partial class RecordThread : IDisposable
    {
        private unsafe Velsalor.Device.FrameGrabberBase* m_FG;
        private System.ComponentModel.BackgroundWorker m_thread;

        public unsafe RecordThread(void* param)
        {
            m_FG = (Velsalor.Device.FrameGrabberBase*)param;
            if(m_thread == null)
            {
                this.m_thread = new System.ComponentModel.BackgroundWorker();
                // Lets CancelAsync set CancellationPending instead of throwing.
                this.m_thread.WorkerSupportsCancellation = true;
                this.m_thread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ThreadRecordDoWork);
                 this.m_thread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ThreadRecordDone);
                if(m_thread == null)
                {
                   throw new Exception("Failed to create buffer processing thread.");
                }
            }
        }
        private void StopThreads()
        {
            // Requests cancellation, then sleeps in 10 ms steps until IsBusy is false; it returns
            // at once if the worker was never started.
            m_thread.CancelAsync();
            if(m_thread.IsBusy)
            {
                do
                {
                    System.Threading.Thread.Sleep(10);
                } while(m_thread.IsBusy);
            }
        }
        public void ThreadRecordRunWorkerAsync()
        {
            m_thread.RunWorkerAsync();
        }
        public void ThreadRecordCancelAsync()
        {
            // Does not wait, so the worker may still be running when this returns, and a following
            // ThreadRecordRunWorkerAsync can throw while it is busy.
            m_thread.CancelAsync();
        }
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                StopThreads();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
