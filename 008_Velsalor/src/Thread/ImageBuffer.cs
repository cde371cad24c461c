/*
 * Owns a BackgroundWorker that does buffer processing for a frame grabber and starts it as soon as
 * the object is built. Cancellation is cooperative: BufferCancelAsync and disposal request it,
 * then block and poll every 10 ms until the worker is no longer busy. BufferRunWorkerAsync
 * restarts the worker once a previous run has finished.
 */
using System;
using System.ComponentModel;

namespace Velsalor.Thread
{
    public partial class ImageBuffer : IDisposable
    {
        private unsafe Velsalor.Device.FrameGrabberBase* m_FG;
        private System.ComponentModel.BackgroundWorker m_thrdBufferProcessing;

        public unsafe ImageBuffer(void* param)
        {
            // The caller must pass a pointer to a FrameGrabberBase; it is cast and stored as is.
            m_FG = (Velsalor.Device.FrameGrabberBase*)param;
            if(m_thrdBufferProcessing == null)
            {
                this.m_thrdBufferProcessing = new System.ComponentModel.BackgroundWorker();
                // Required for CancelAsync, which throws InvalidOperationException when
                // cancellation is not supported.
                this.m_thrdBufferProcessing.WorkerSupportsCancellation = true;
                this.m_thrdBufferProcessing.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BufferProcessingDoWork);
                 this.m_thrdBufferProcessing.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BufferProcessingDone);
                 this.m_thrdBufferProcessing.RunWorkerAsync();
                if(m_thrdBufferProcessing == null)
                {
                    throw new Exception("Failed to create buffer processing thread.");
                }
            }
        }
        private void StopThreads()
        {
            m_thrdBufferProcessing.CancelAsync();
            if(m_thrdBufferProcessing.IsBusy)
            {
                do
                {
                    System.Threading.Thread.Sleep(10);
                } while(m_thrdBufferProcessing.IsBusy);
            }
        }
        public void BufferRunWorkerAsync()
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so call
            // this only after BufferCancelAsync has returned.
            m_thrdBufferProcessing.RunWorkerAsync();
        }
        public void BufferCancelAsync()
        {
            // Only sets CancellationPending; the DoWork handler has to see it and return before
            // IsBusy clears.
            m_thrdBufferProcessing.CancelAsync();
            if (m_thrdBufferProcessing.IsBusy)
            {
                do
                {
                    System.Threading.Thread.Sleep(10);
                } while (m_thrdBufferProcessing.IsBusy);
            }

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
