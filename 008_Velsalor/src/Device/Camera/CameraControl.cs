using System;
using System.Collections.Generic;

namespace Velsalor.Device.Camera
{
    /// <summary>
    /// The camera's settings and recording as the camera tab and its settings panel reach them
    /// through a CameraBase*. The camera objects' own setters for frame rate, exposure, gain,
    /// resolution, frames to acquire and recording are lost with the native camera classes; these
    /// do their part: they keep a value inside what the camera allows and hand it to the camera
    /// through the device functions (Module1.CameraSet..., CameraGet...), so the camera keeps its
    /// settings, its recordings in its memory and the ranges saved to its SSD. Trigger mode (+44),
    /// trigger position (+48), ROI (+56 to +68), sensitivity (+72) and sync mode (+76) are written
    /// into the CameraBase block, where Module1's Camera1900 getters (GetTriggerMode,
    /// GetTriggerRoi, GetSensitivity, GetTriggerPosition, GetSyncMode) read them. Frames, live and
    /// recorded, are read from the camera.
    /// </summary>
    internal static unsafe class CameraControl
    {
        internal const int SensorMaxX = 1280;
        internal const int SensorMaxY = 1024;
        internal const int SensorMinX = 64;
        internal const int SensorMinY = 16;
        internal const int SensorIncX = 16;
        internal const int SensorIncY = 2;
        /// <summary>Camera memory in bytes: 8-bit frames, so frames = memory / (x * y).</summary>
        internal const long MemoryBytes = 1L << 30;

        /// <summary>A recorded sequence as the camera describes it, in its memory or on its SSD.</summary>
        internal sealed class MemorySequence
        {
            internal int Frames;
            internal int Width;
            internal int Height;
            internal int Fps;
            internal int Exposure;
            internal int TriggerPosition;
            internal string Description = "";
            /// <summary>The camera, and where the sequence is in its memory or on its SSD.</summary>
            internal IntPtr Camera;
            internal int Index;
            internal bool OnSSD;
        }

        private static readonly object s_lock = new object();

        /// <summary>
        /// A camera object's block starts zero-filled and its ROI right edge (+60) is set here at
        /// once, so a zero there means a new object: its ROI follows the camera's size, and its
        /// trigger position the camera's.
        /// </summary>
        private static void Of(CameraBase* camera)
        {
            if (camera == null)
                throw new ArgumentNullException("camera");
            lock (s_lock)
            {
                if (*(int*)((byte*)camera + 60) != 0)
                    return;
                int x, y, frames, position;
                GetResolution(camera, out x, out y);
                WriteRoi(camera, x, y);
                if (*(int*)((byte*)camera + 72) == 0)
                    *(int*)((byte*)camera + 72) = 10;
                if (*(int*)((byte*)camera + 48) == 0 && Module1.CameraGetFramesToAcquire(camera, &frames, &position) == 0)
                    *(int*)((byte*)camera + 48) = position;
            }
        }

        /// <summary>The int at offset in the camera object's block, once Of has made the block ready.</summary>
        private static int* Field(CameraBase* camera, int offset)
        {
            Of(camera);
            return (int*)((byte*)camera + offset);
        }

        private static void WriteRoi(CameraBase* camera, int width, int height)
        {
            int left = (SensorMaxX - width) / 2;
            int top = (SensorMaxY - height) / 2;
            *(int*)((byte*)camera + 56) = left;
            *(int*)((byte*)camera + 60) = left + width - 1;
            *(int*)((byte*)camera + 64) = top;
            *(int*)((byte*)camera + 68) = top + height - 1;
        }

        // Resolution ------------------------------------------------------------------------

        /// <summary>The camera's image size; 0 x 0 when the camera does not answer.</summary>
        internal static void GetResolution(CameraBase* camera, out int x, out int y)
        {
            int width = 0, height = 0;
            Module1.CameraGetResolution(camera, &width, &height);
            x = width;
            y = height;
        }

        /// <summary>
        /// Sets the image size, rounded down to the sensor increments and kept within the sensor;
        /// the frame rate, exposure and frames to acquire are clamped into their new ranges.
        /// </summary>
        internal static void SetResolution(CameraBase* camera, int x, int y)
        {
            Of(camera);
            x = Math.Max(SensorMinX, Math.Min(SensorMaxX, x - x % SensorIncX));
            y = Math.Max(SensorMinY, Math.Min(SensorMaxY, y - y % SensorIncY));
            Module1.CameraSetResolution(camera, x, y);
            GetResolution(camera, out x, out y);
            WriteRoi(camera, x, y);
            SetFrameRate(camera, GetFrameRate(camera));
            SetFramesToAcquire(camera, GetFramesToAcquire(camera));
        }

        internal static List<SensorResolution> GetResolutionList()
        {
            return new List<SensorResolution>
            {
                new SensorResolution(1280, 1024), new SensorResolution(1024, 768), new SensorResolution(800, 600),
                new SensorResolution(640, 480), new SensorResolution(320, 240), new SensorResolution(64, 48)
            };
        }

        private static long Pixels(CameraBase* camera)
        {
            int x, y;
            GetResolution(camera, out x, out y);
            return Math.Max(1L, (long)x * y);
        }

        // Frame rate and exposure -------------------------------------------------------------

        /// <summary>The highest frame rate at the current size: 10^9 pixels per second, at most 100000.</summary>
        internal static int GetFrameRateMax(CameraBase* camera)
        {
            return (int)Math.Min(100000L, 1000000000L / Pixels(camera));
        }

        internal static int GetFrameRateMin(CameraBase* camera)
        {
            return 1;
        }

        internal static int GetFrameRate(CameraBase* camera)
        {
            int fps = 0;
            Module1.CameraGetFrameRate(camera, &fps);
            return fps;
        }

        internal static void SetFrameRate(CameraBase* camera, int fps)
        {
            Module1.CameraSetFrameRate(camera, Math.Max(GetFrameRateMin(camera), Math.Min(GetFrameRateMax(camera), fps)));
            Module1.CameraSetExposure(camera, Math.Min(GetExposure(camera), GetExposureMax(camera)));
        }

        /// <summary>The longest exposure at the current frame rate: one frame period in µs.</summary>
        internal static int GetExposureMax(CameraBase* camera)
        {
            return Math.Max(1, 1000000 / Math.Max(1, GetFrameRate(camera)));
        }

        internal static int GetExposureMin(CameraBase* camera)
        {
            return 1;
        }

        internal static int GetExposure(CameraBase* camera)
        {
            int exposure = 0;
            Module1.CameraGetExposure(camera, &exposure);
            return exposure;
        }

        internal static void SetExposure(CameraBase* camera, int exposure_in_us)
        {
            Module1.CameraSetExposure(camera, Math.Max(GetExposureMin(camera), Math.Min(GetExposureMax(camera), exposure_in_us)));
        }

        // Gain and multi slope ----------------------------------------------------------------

        internal static Gain GetGain(CameraBase* camera)
        {
            Gain gain = Gain.GAIN_X1;
            Module1.CameraGetGain(camera, &gain);
            return gain;
        }

        internal static void SetGain(CameraBase* camera, Gain gain)
        {
            Module1.CameraSetGain(camera, gain);
        }

        internal static void GetMultiSlope(CameraBase* camera, out MultiSlopeMode mode, out int double_value, out int triple_value)
        {
            MultiSlopeMode slope = MultiSlopeMode.NONE;
            int doubled = 0, tripled = 0;
            Module1.CameraGetMultiSlope(camera, &slope, &doubled, &tripled);
            mode = slope;
            double_value = doubled;
            triple_value = tripled;
        }

        internal static void SetMultiSlope(CameraBase* camera, MultiSlopeMode mode, int double_value, int triple_value)
        {
            Module1.CameraSetMultiSlope(camera, mode, Math.Max(0, Math.Min(99999, double_value)), Math.Max(0, Math.Min(99999, triple_value)));
        }

        // Recording settings --------------------------------------------------------------------

        /// <summary>The most frames the memory holds at the current size.</summary>
        internal static int GetFramesToAcquireMax(CameraBase* camera)
        {
            return (int)Math.Min(int.MaxValue, MemoryBytes / Pixels(camera));
        }

        internal static int GetFramesToAcquire(CameraBase* camera)
        {
            int frames = 0, position = 0;
            Module1.CameraGetFramesToAcquire(camera, &frames, &position);
            return frames;
        }

        /// <summary>Sets the frames to acquire (at least 2) and keeps the trigger position inside them.</summary>
        internal static void SetFramesToAcquire(CameraBase* camera, int frames)
        {
            frames = Math.Max(2, Math.Min(GetFramesToAcquireMax(camera), frames));
            int position = Math.Max(1, Math.Min(frames - 1, GetTriggerPosition(camera)));
            Module1.CameraSetFramesToAcquire(camera, frames, position);
            *(int*)((byte*)camera + 48) = position;
        }

        /// <summary>The acquisition mode, the sequences of the memory, the recording index and the segments, as the camera has them.</summary>
        private static void GetSequences(CameraBase* camera, out AcquisitionMode mode, out int sequences, out int index, out int segments)
        {
            AcquisitionMode acquisition = AcquisitionMode.ACQ_MODE_SINGLE_SEQUENCE;
            int number = 1, recording = 1, parts = 1;
            Module1.CameraGetSequences(camera, &acquisition, &number, &recording, &parts);
            mode = acquisition;
            sequences = number;
            index = recording;
            segments = parts;
        }

        internal static AcquisitionMode GetAcquisitionMode(CameraBase* camera)
        {
            AcquisitionMode mode;
            int sequences, index, segments;
            GetSequences(camera, out mode, out sequences, out index, out segments);
            return mode;
        }

        internal static void SetAcquisitionMode(CameraBase* camera, AcquisitionMode mode)
        {
            AcquisitionMode old;
            int sequences, index, segments;
            GetSequences(camera, out old, out sequences, out index, out segments);
            Module1.CameraSetSequences(camera, mode, sequences, index, segments);
        }

        internal static int GetNumberOfSequences(CameraBase* camera)
        {
            AcquisitionMode mode;
            int sequences, index, segments;
            GetSequences(camera, out mode, out sequences, out index, out segments);
            return sequences;
        }

        internal static void SetNumberOfSequences(CameraBase* camera, int number)
        {
            AcquisitionMode mode;
            int sequences, index, segments;
            GetSequences(camera, out mode, out sequences, out index, out segments);
            number = Math.Max(1, number);
            Module1.CameraSetSequences(camera, mode, number, Math.Min(index, number), segments);
        }

        internal static int GetRecordingIndex(CameraBase* camera)
        {
            AcquisitionMode mode;
            int sequences, index, segments;
            GetSequences(camera, out mode, out sequences, out index, out segments);
            return index;
        }

        internal static void SetRecordingIndex(CameraBase* camera, int index)
        {
            AcquisitionMode mode;
            int sequences, old, segments;
            GetSequences(camera, out mode, out sequences, out old, out segments);
            Module1.CameraSetSequences(camera, mode, sequences, Math.Max(1, Math.Min(sequences, index)), segments);
        }

        internal static int GetSegments(CameraBase* camera)
        {
            AcquisitionMode mode;
            int sequences, index, segments;
            GetSequences(camera, out mode, out sequences, out index, out segments);
            return segments;
        }

        internal static void SetSegments(CameraBase* camera, int segments)
        {
            AcquisitionMode mode;
            int sequences, index, old;
            GetSequences(camera, out mode, out sequences, out index, out old);
            Module1.CameraSetSequences(camera, mode, sequences, index, Math.Max(1, segments));
        }

        // Trigger and sync (in the CameraBase block) ------------------------------------------

        internal static TriggerMode GetTriggerMode(CameraBase* camera)
        {
            return (TriggerMode)(*Field(camera, 44));
        }

        internal static void SetTriggerMode(CameraBase* camera, TriggerMode mode)
        {
            *Field(camera, 44) = (int)mode;
        }

        internal static int GetTriggerPosition(CameraBase* camera)
        {
            return *Field(camera, 48);
        }

        /// <summary>Trigger position in frames before the trigger: 1 to frames to acquire - 1.</summary>
        internal static void SetTriggerPosition(CameraBase* camera, int position)
        {
            Of(camera);
            int frames = GetFramesToAcquire(camera);
            position = Math.Max(1, Math.Min(frames - 1, position));
            Module1.CameraSetFramesToAcquire(camera, frames, position);
            *(int*)((byte*)camera + 48) = position;
        }

        internal static SyncMode GetSyncMode(CameraBase* camera)
        {
            return (SyncMode)(*Field(camera, 76));
        }

        internal static void SetSyncMode(CameraBase* camera, SyncMode mode)
        {
            *Field(camera, 76) = (int)mode;
        }

        internal static int GetSensitivity(CameraBase* camera)
        {
            return *Field(camera, 72);
        }

        internal static void SetSensitivity(CameraBase* camera, int sensitivity)
        {
            *Field(camera, 72) = Math.Max(1, Math.Min(100, sensitivity));
        }

        // SSD and lens ----------------------------------------------------------------------

        internal static BackupModeSSD GetBackupModeSSD(CameraBase* camera)
        {
            BackupModeSSD mode = BackupModeSSD.BAK_MODE_SSD_MANUAL;
            int sequences = 1;
            Module1.CameraGetBackupModeSSD(camera, &mode, &sequences);
            return mode;
        }

        internal static void SetBackupModeSSD(CameraBase* camera, BackupModeSSD mode)
        {
            Module1.CameraSetBackupModeSSD(camera, mode, GetSequencesSSD(camera));
        }

        internal static int GetSequencesSSD(CameraBase* camera)
        {
            BackupModeSSD mode = BackupModeSSD.BAK_MODE_SSD_MANUAL;
            int sequences = 1;
            Module1.CameraGetBackupModeSSD(camera, &mode, &sequences);
            return sequences;
        }

        internal static void SetSequencesSSD(CameraBase* camera, int sequences)
        {
            Module1.CameraSetBackupModeSSD(camera, GetBackupModeSSD(camera), Math.Max(1, Math.Min(16, sequences)));
        }

        internal static string GetDescription(CameraBase* camera)
        {
            string description = "";
            Module1.CameraGetDescription(camera, ref description);
            return description;
        }

        internal static void SetDescription(CameraBase* camera, string description)
        {
            Module1.CameraSetDescription(camera, description ?? "");
        }

        internal static int GetFocus(CameraBase* camera)
        {
            int focus = 0, aperture = 0;
            Module1.CameraGetLens(camera, &focus, &aperture);
            return focus;
        }

        internal static void SetFocus(CameraBase* camera, int position)
        {
            Module1.CameraSetLens(camera, Math.Max(0, Math.Min(100, position)), GetAperture(camera));
        }

        internal static int GetAperture(CameraBase* camera)
        {
            int focus = 0, aperture = 0;
            Module1.CameraGetLens(camera, &focus, &aperture);
            return aperture;
        }

        internal static void SetAperture(CameraBase* camera, int index)
        {
            Module1.CameraSetLens(camera, GetFocus(camera), Math.Max(0, Math.Min(10, index)));
        }

        // Mode, live and recording --------------------------------------------------------------

        internal static CameraMode GetMode(CameraBase* camera)
        {
            return (CameraMode)(*Field(camera, 20));
        }

        internal static void SetMode(CameraBase* camera, CameraMode mode)
        {
            *Field(camera, 20) = (int)mode;
        }

        internal static RecordingState GetRecordingState(CameraBase* camera)
        {
            RecordingState state = RecordingState.STATE_REC_FINISHED;
            Module1.CameraGetRecordingState(camera, &state);
            return state;
        }

        /// <summary>
        /// Starts a recording: the camera fills its ring buffer and waits for the trigger (with the
        /// auto trigger it triggers itself at once).
        /// </summary>
        internal static void StartRecording(CameraBase* camera)
        {
            SetMode(camera, CameraMode.Record);
            Module1.CameraRecord(camera);
            if (GetTriggerMode(camera) == TriggerMode.TRIGGER_AUTO)
                Trigger(camera);
        }

        /// <summary>
        /// The trigger: the frames after the trigger position are taken and the recording ends with
        /// frames-to-acquire frames in the memory, at the recording index. No effect unless waiting.
        /// </summary>
        internal static void Trigger(CameraBase* camera)
        {
            if (Module1.CameraTrigger(camera) == 0)
                SetMode(camera, CameraMode.Stop);
        }

        /// <summary>
        /// Stops a recording without trigger: the ring buffer is full, so the memory keeps the last
        /// frames-to-acquire frames, the trigger after them.
        /// </summary>
        internal static void StopRecording(CameraBase* camera)
        {
            Module1.CameraStopRecord(camera);
            SetMode(camera, CameraMode.Stop);
        }

        /// <summary>The recorded sequences in the camera memory (empty ones are left out).</summary>
        internal static List<MemorySequence> GetMemorySequences(CameraBase* camera)
        {
            return Sequences(camera, false);
        }

        /// <summary>The sequences of the camera memory or of its SSD as the camera describes them.</summary>
        private static List<MemorySequence> Sequences(CameraBase* camera, bool ssd)
        {
            List<MemorySequence> list = new List<MemorySequence>();
            for (int index = 0; ; index++)
            {
                int frames = 0, width = 0, height = 0, fps = 0, exposure = 0, position = 0;
                string description = "";
                int read = ssd
                    ? Module1.CameraGetSSDSequence(camera, index, &frames, &width, &height, &fps, &exposure, &position, ref description)
                    : Module1.CameraGetMemorySequence(camera, index, &frames, &width, &height, &fps, &exposure, &position, ref description);
                if (read < 0)
                    return list;
                if (read == 0)
                {
                    list.Add(new MemorySequence
                    {
                        Frames = frames, Width = width, Height = height, Fps = fps, Exposure = exposure, TriggerPosition = position,
                        Description = description ?? "", Camera = (IntPtr)camera, Index = index, OnSSD = ssd
                    });
                }
            }
        }

        /// <summary>
        /// A frame of a recorded sequence into a buffer of its width x height, 8 bits per pixel row
        /// by row; false past its end or when the camera no longer holds the sequence in that size.
        /// </summary>
        internal static bool ReadMemoryFrame(MemorySequence sequence, int frame, byte* buffer, out ulong time_marker)
        {
            ulong time = 0;
            time_marker = 0;
            if (sequence == null || buffer == null)
                return false;
            CameraBase* camera = (CameraBase*)sequence.Camera;
            int size = sequence.Width * sequence.Height;
            int read = sequence.OnSSD
                ? Module1.CameraReadSSDFrame(camera, sequence.Index, frame, buffer, size, &time, ImageFormat.IMAGE_8_BIT)
                : Module1.CameraReadSequenceFrame(camera, sequence.Index, frame, buffer, size, &time, ImageFormat.IMAGE_8_BIT);
            time_marker = time;
            return read == 0;
        }

        /// <summary>
        /// The camera's next live frame at the current size, 8 bits per pixel, into a buffer of
        /// size bytes; returns its number. The buffer is left as it is when the frame does not fit
        /// (the size changed since it was made).
        /// </summary>
        internal static long ReadLiveFrame(CameraBase* camera, byte* buffer, int size)
        {
            ulong time = 0;
            if (Module1.CameraReadLiveFrame(camera, buffer, size, &time, ImageFormat.IMAGE_8_BIT) != 0)
                return 0;
            return (long)Math.Round(time * (double)GetFrameRate(camera) / 1000000);
        }

        // The camera's SSD ---------------------------------------------------------------------

        /// <summary>
        /// Copies frames first..last of a memory sequence onto the camera's SSD as a new sequence
        /// with the description; false for a range outside the sequence.
        /// </summary>
        internal static bool SaveToSSD(CameraBase* camera, MemorySequence sequence, int first, int last, string description)
        {
            return sequence != null && !sequence.OnSSD && Module1.CameraSaveToSSD(camera, sequence.Index, first, last, description ?? "") == 0;
        }

        internal static List<MemorySequence> GetSSDSequences(CameraBase* camera)
        {
            return Sequences(camera, true);
        }

        /// <summary>Deletes the SSD sequences from index on (the SSD deletes only trailing sequences); false past the end.</summary>
        internal static bool DeleteSSDSequences(CameraBase* camera, int index)
        {
            return Module1.CameraDeleteSSDSequences(camera, index) == 0;
        }

        internal static bool SetSSDDescription(CameraBase* camera, int index, string description)
        {
            return Module1.CameraSetSSDDescription(camera, index, description ?? "") == 0;
        }

        // Camera setups -----------------------------------------------------------------------

        /// <summary>Writes the camera's settings into a project camera setup.</summary>
        internal static void ToSetup(CameraBase* camera, Velsalor.Project.CameraSetup setup)
        {
            int x, y, double_value, triple_value;
            MultiSlopeMode mode;
            GetResolution(camera, out x, out y);
            GetMultiSlope(camera, out mode, out double_value, out triple_value);
            setup.ResolutionX(x);
            setup.ResolutionY(y);
            setup.Speed(GetFrameRate(camera));
            setup.Exposure(GetExposure(camera));
            setup.NumberOfFrames(GetFramesToAcquire(camera));
            setup.TriggerPos(GetTriggerPosition(camera));
            setup.TriggerSource((int)GetTriggerMode(camera));
            setup.SyncMode((int)GetSyncMode(camera));
            setup.TriggerROISensitivity(GetSensitivity(camera));
            setup.FocusPosition(GetFocus(camera));
            setup.ApertureIndex(GetAperture(camera));
            setup.MultiSlopeMode(mode);
            setup.MultiSlopeDoubleThreshold(double_value);
            setup.MultiSlopeTripleThreshold(triple_value);
        }

        /// <summary>Sets the camera from a project camera setup, size first so the ranges follow it.</summary>
        internal static void FromSetup(CameraBase* camera, Velsalor.Project.CameraSetup setup)
        {
            SetResolution(camera, setup.ResolutionX(), setup.ResolutionY());
            SetFrameRate(camera, setup.Speed());
            SetExposure(camera, setup.Exposure());
            SetFramesToAcquire(camera, setup.NumberOfFrames());
            SetTriggerPosition(camera, setup.TriggerPos());
            SetTriggerMode(camera, (TriggerMode)setup.TriggerSource());
            SetSyncMode(camera, (SyncMode)setup.SyncMode());
            SetSensitivity(camera, setup.TriggerROISensitivity());
            SetFocus(camera, setup.FocusPosition());
            SetAperture(camera, setup.ApertureIndex());
            SetMultiSlope(camera, setup.MultiSlopeMode(), setup.MultiSlopeDoubleThreshold(), setup.MultiSlopeTripleThreshold());
        }
    }
}
