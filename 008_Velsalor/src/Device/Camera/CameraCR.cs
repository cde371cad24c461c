/*
 * Keeps camera settings such as the ROI, sensitivity, trigger and sync values in fields, and
 * offers getters and setters for them that return 0 on success. Getters write through
 * caller-supplied pointers, and setters store values with little or no checking. Many SSD,
 * register and description methods do no work and return fixed codes: -2 when the camera counts as
 * disconnected, -1 otherwise. The frame requests pass straight to GetImage. _memoryMutex is shared
 * between WaitForMemoryWriteComplete and ResetNumberSSDs, which acquire and then release it in
 * that order.
 */
using System;
using System.Linq;
using System.Threading;

namespace Velsalor.Device.Camera
{
    unsafe partial class CameraCR
    {
        protected bool _isConnected;
        protected CameraMode _mode;
        protected TriggerMode _triggerMode;
        protected int _triggerPosition;
        protected int _triggerQueue;
        protected int _roiLeft;
        protected int _roiRight;
        protected int _roiTop;
        protected int _roiBottom;
        protected int _sensitivity;
        protected SyncMode _syncMode;
        /// <summary>
        /// When false, IsDisconnected stays false whatever _isConnected holds, so the methods
        /// guarded by it run on as if connected.
        /// </summary>
        protected bool _checkConnection;
        /// <summary>
        /// May be null, in which case WaitForMemoryWriteComplete and ResetNumberSSDs skip waiting
        /// and releasing.
        /// </summary>
        protected Mutex _memoryMutex;

        /// <summary>
        /// True only when connection checking is on and there is no connection; this yields the -2
        /// result of the guarded methods.
        /// </summary>
        private bool IsDisconnected
        {
            get { return _checkConnection && !_isConnected; }
        }

        /// <summary>
        /// A null roi gives -1; otherwise the four stored edges are handed to roi through its
        /// one-argument calls and 0 is returned.
        /// </summary>
        public int GetROI(ROI roi)
        {
            if (roi == null)
            {
                return -1;
            }
            roi.Left(_roiLeft);
            roi.Right(_roiRight);
            roi.Top(_roiTop);
            roi.Bottom(_roiBottom);
            return 0;
        }

        /// <summary>
        /// Takes ownership of roi: the finally block disposes it on the -2 path and on the 0 path
        /// alike, so the caller must not use roi after this call.
        /// </summary>
        public int SetROI(ROI roi)
        {
            try
            {
                if (IsDisconnected)
                {
                    return -2;
                }
                _roiLeft = roi.Left();
                _roiRight = roi.Right();
                _roiTop = roi.Top();
                _roiBottom = roi.Bottom();
                return 0;
            }
            finally
            {
                if (roi != null)
                {
                    roi.Dispose();
                }
            }
        }

        public int SetSensitivity(int sensitvitiy)
        {
            if (IsDisconnected)
            {
                return -2;
            }
            // Clamps to the range 1 to 100, so 0 becomes 1, 250 becomes 100 and 40 stays 40.
            _sensitivity = Math.Max(1, Math.Min(100, sensitvitiy));
            return 0;
        }

        /// <summary>
        /// The pointer must point to writable memory, because it is written without a null check;
        /// the same holds for the other pointer getters.
        /// </summary>
        public int GetSensitivity(int* sensitvitiy)
        {
            *sensitvitiy = _sensitivity;
            return 0;
        }

        public int GetTriggerMode(TriggerMode* mode)
        {
            *mode = _triggerMode;
            return 0;
        }

        /// <summary>
        /// The trigger and sync setters have no connection guard and store the value as given, with
        /// no range check.
        /// </summary>
        public int SetTriggerMode(TriggerMode mode)
        {
            _triggerMode = mode;
            return 0;
        }

        public int GetTriggerQueue(int* number)
        {
            *number = _triggerQueue;
            return 0;
        }

        public int SetTriggerQueue(int number)
        {
            _triggerQueue = number;
            return 0;
        }

        public int GetTriggerPosition(int* position)
        {
            *position = _triggerPosition;
            return 0;
        }

        public int SetTriggerPosition(int position)
        {
            _triggerPosition = position;
            return 0;
        }

        public int GetSyncMode(SyncMode* mode)
        {
            *mode = _syncMode;
            return 0;
        }

        public int Subsample(string cmd, ref string received)
        {
            return -1;
        }

        public int GetNumberOfCameraSSDs()
        {
            return -1;
        }

        public int CheckCameraSSDs()
        {
            return -1;
        }

        public int SetNumberCameraSSDs(SSDFormat format)
        {
            return -1;
        }

        public int GetCurrentFormatSSDSingleshot(SSDFormatStatus* status)
        {
            return -1;
        }

        public int GetInternMemorySizeSSDSingleshot(SSDParameter* parameter)
        {
            return -1;
        }

        /// <summary>
        /// A non-null output is set to 0, but the result stays -1.
        /// </summary>
        public int GetPictureRateOfCameraSSD(int* number)
        {
            if (number != null)
            {
                *number = 0;
            }
            return -1;
        }

        public int SetImageSequenceForCameraSSD(int sequence)
        {
            return -1;
        }

        public int GetImageSequenceForCameraSSD(int* sequence)
        {
            return -1;
        }

        public int GetCameraGranularityAsAscii(string header)
        {
            return -1;
        }

        /// <summary>
        /// Succeeds with the default enum value, unlike the neighbouring SSD queries, which return
        /// -1.
        /// </summary>
        public int GetPermanentMemoryTypeSSDs(PermanentMemoryType* type)
        {
            *type = default(PermanentMemoryType);
            return 0;
        }

        /// <summary>
        /// Both paths set the count to 0. The connected path first blocks in
        /// WaitForMemoryWriteComplete and then releases the mutex; the release needs that wait
        /// first, because Mutex.ReleaseMutex throws when the calling thread does not own the mutex.
        /// </summary>
        public int ResetNumberSSDs(int* nofSSDs)
        {
            if (IsDisconnected)
            {
                *nofSSDs = 0;
                return -2;
            }
            WaitForMemoryWriteComplete();
            *nofSSDs = 0;
            if (_memoryMutex != null)
            {
                _memoryMutex.ReleaseMutex();
            }
            return 0;
        }

        public int RequestFrameFromCameraSSD(int index)
        {
            return IsDisconnected ? -2 : -1;
        }

        public int RequestFrameFromCameraMemory(byte* buffer, int frameNumber, ImageFormat format)
        {
            // Passes a null time marker, so GetImage gets no place to write one; the overload
            // below passes the caller's pointer through.
            return IsDisconnected ? -2 : GetImage(buffer, null, frameNumber, format);
        }

        public int RequestFrameFromCameraMemory(byte* buffer, ulong* time_marker, int frameNumber, ImageFormat format)
        {
            return IsDisconnected ? -2 : GetImage(buffer, time_marker, frameNumber, format);
        }

        public int RequestBackupModeSequencesCameraSSD(BackupModeSSD* mode, int* numberOfSequences)
        {
            return IsDisconnected ? -2 : -1;
        }

        public int SetBackupModeSequencesCameraSSD(BackupModeSSD mode)
        {
            return IsDisconnected ? -2 : -1;
        }

        /// <summary>
        /// Tests _isConnected directly, so it gives -2 whenever the camera is not connected, even
        /// with _checkConnection false. For example, with both fields false this returns -2, while
        /// RequestFrameFromCameraSSD returns -1.
        /// </summary>
        public int AllocateSequencesCameraSSD(int numberOfSequences)
        {
            return _isConnected ? -1 : -2;
        }

        public int SetSSDFormat(SSDFormat* format)
        {
            if (IsDisconnected)
            {
                return -2;
            }
            // When connected, a non-null format is set to Single even though the call still
            // reports -1.
            if (format != null)
            {
                *format = SSDFormat.Single;
            }
            return -1;
        }

        public int SaveSequenceSSDToHardDisk(int first_image, int last_image)
        {
            return IsDisconnected ? -2 : -1;
        }

        public int CheckSaveSequenceSSDToHardDisk(StatusSaveSequenceSSD* status, double* percent)
        {
            // The outputs are always set to Failed and 0.0, and only the return code tells a
            // disconnected camera (-2) from a connected one (-1).
            int result = IsDisconnected ? -2 : -1;
            *status = StatusSaveSequenceSSD.Failed;
            *percent = 0.0;
            return result;
        }

        public int CheckStatusSSD(int* status_ssd)
        {
            return IsDisconnected ? -2 : -1;
        }

        public int CancelSequenceSSD()
        {
            return _isConnected ? -1 : -2;
        }

        public bool FirmwareUpdateSupported()
        {
            return false;
        }

        public int DeleteSequence(int sequence_id)
        {
            return _isConnected ? -1 : -2;
        }

        public int SetDeviceDescription(string description)
        {
            return _isConnected ? -1 : -2;
        }

        public int GetDeviceDescription(ref string description)
        {
            return _isConnected ? -1 : -2;
        }

        public int GetPoCXPDescription(string description)
        {
            return _isConnected ? -1 : -2;
        }

        /// <summary>
        /// WaitOne has no timeout, so this can block for as long as another thread holds the mutex.
        /// Afterwards the caller owns the mutex and must release it, as ResetNumberSSDs does.
        /// </summary>
        public void WaitForMemoryWriteComplete()
        {
            if (_memoryMutex != null)
            {
                _memoryMutex.WaitOne();
            }
        }

        public bool IsSerialPortOpen()
        {
            return false;
        }

        public string GetFirmwareVersion()
        {
            return "0.0.0";
        }

        public bool FirmwareIsDamaged()
        {
            return false;
        }

        public CameraMode Mode()
        {
            return _mode;
        }

        public int WriteReg16(int address, int value)
        {
            return -1;
        }

        public int WriteReg16(int address, byte[] value)
        {
            return -1;
        }

        public int ReadReg16(int address, int* value, int bytes)
        {
            return -1;
        }

        public int ReadReg16(int address, ref byte[] value, int bytes)
        {
            return -1;
        }

        /// <summary>
        /// Reports true without writing either ref argument, so the caller's strings keep their
        /// values.
        /// </summary>
        public bool GetFrameRateMinMax(ref string minimum, ref string current)
        {
            return true;
        }
    }
}
