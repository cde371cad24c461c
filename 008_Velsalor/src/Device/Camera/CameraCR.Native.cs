using System;

namespace Velsalor.Device.Camera
{
    /// <summary>
    /// The native part of a CR camera: a block in the CameraBase layout that Module1's
    /// CameraCR* functions read by offset (busy +40, buffer count +80, sensor position +84/+88,
    /// sensor increment +100/+104, sensor format +192). The managed fields keep the settings the
    /// class handles itself.
    /// </summary>
    unsafe partial class CameraCR : IDisposable
    {
        private CameraBase* m_native;

        public CameraCR()
        {
            m_native = Module1.CreateCameraBase("CR");
        }

        ~CameraCR()
        {
            Dispose(false);
        }

        /// <summary>The native block, as the CameraCR* that Module1's functions take.</summary>
        internal CameraCR* Native
        {
            get { return (CameraCR*)m_native; }
        }

        public bool IsRecorderAvailable() { return Module1.IsRecorderAvailable(Native); }
        public bool IsRecorderBusy() { return Module1.IsRecorderBusy(Native); }
        public int GetInterfaceType(ref Interface.Type value) { return Module1.GetInterfaceType(Native, ref value); }
        public CameraType GetCameraType() { return Module1.GetCameraType(Native); }
        public int GetSensorPosition(int* x, int* y) { return Module1.GetSensorPosition(Native, x, y); }
        public int GetSensorIncrement(int* incX, int* incY) { return Module1.GetSensorIncrement(Native, incX, incY); }
        public bool IsIdle() { return Module1.IsIdle(Native); }
        public int GetSensorFormat(SensorFormat* format) { return Module1.GetSensorFormat(Native, format); }
        public int GetImage(byte* buffer, ulong* time_marker, int frameNumber, ImageFormat format) { return Module1.GetImage(Native, buffer, time_marker, frameNumber, format); }
        public bool IsStreaming() { return Module1.IsStreaming(Native); }
        public bool IsFrameDropCountAvailable() { return Module1.IsFrameDropCountAvailable(Native); }
        public int GetFrameDrops(int* frame_drops) { return Module1.GetFrameDrops(Native, frame_drops); }
        public uint GetBufferCount() { return Module1.GetBufferCount(Native); }
        public void SetBufferCount(uint number) { Module1.SetBufferCount(Native, number); }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_native != null)
            {
                Module1.DestroyCamera(m_native);
                m_native = null;
            }
        }
    }
}
