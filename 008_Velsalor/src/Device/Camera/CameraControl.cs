using System;
using System.Collections.Generic;

namespace Velsalor.Device.Camera
{
    /// <summary>
    /// The camera's settings and recording as the camera tab and its settings panel reach them
    /// through a CameraBase*. The camera objects' own setters for frame rate, exposure, gain,
    /// resolution, frames to acquire and recording are lost with the native camera classes; this
    /// keeps them per camera object. Trigger mode (+44), trigger position (+48), ROI (+56 to +68),
    /// sensitivity (+72) and sync mode (+76) are written into the CameraBase block, where
    /// Module1's Camera1900 getters (cav, caw, cay, cbf, cbh) read them. Frames are the simulated
    /// camera's (SimulatedDevices.Frame), computed from the resolution and the frame number.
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

        /// <summary>A recorded sequence in the camera memory.</summary>
        internal sealed class MemorySequence
        {
            internal int Frames;
            internal int Width;
            internal int Height;
            internal int Fps;
            internal int Exposure;
            internal int TriggerPosition;
            internal int Number;
            /// <summary>The first frame of the recording this sequence keeps (a range saved to the SSD).</summary>
            internal int First;
            internal string Description = "";
        }

        private sealed class State
        {
            internal int Width = 640;
            internal int Height = 480;
            internal int FrameRate = 1000;
            internal int Exposure = 500;
            internal Gain Gain = Gain.GAIN_X1;
            internal int FramesToAcquire = 100;
            internal AcquisitionMode AcquisitionMode = AcquisitionMode.ACQ_MODE_SINGLE_SEQUENCE;
            internal int NumberOfSequences = 1;
            internal int RecordingIndex = 1;
            internal int Segments = 1;
            internal MultiSlopeMode MultiSlope = MultiSlopeMode.NONE;
            internal int DoubleThreshold;
            internal int TripleThreshold;
            internal BackupModeSSD BackupMode = BackupModeSSD.BAK_MODE_SSD_MANUAL;
            internal int SequencesSSD = 1;
            internal string Description = "";
            internal int Focus;
            internal int Aperture;
            internal CameraMode Mode = CameraMode.Stop;
            internal RecordingState Recording = RecordingState.STATE_REC_FINISHED;
            internal long LiveFrame;
            internal readonly List<MemorySequence> Memory = new List<MemorySequence>();
            internal readonly List<MemorySequence> SSD = new List<MemorySequence>();
        }

        private static readonly object s_lock = new object();
        private static readonly Dictionary<IntPtr, State> s_state = new Dictionary<IntPtr, State>();

        private static State Of(CameraBase* camera)
        {
            if (camera == null)
                throw new ArgumentNullException("camera");
            lock (s_lock)
            {
                State state;
                // A camera object's block starts zero-filled and its ROI right edge (+60) is set
                // here at once, so a zero there means a new object at the address of a freed one:
                // it starts with fresh settings, not the freed camera's.
                if (!s_state.TryGetValue((IntPtr)camera, out state) || *(int*)((byte*)camera + 60) == 0)
                {
                    state = new State();
                    s_state[(IntPtr)camera] = state;
                    WriteRoi(camera, state);
                    if (*(int*)((byte*)camera + 72) == 0)
                        *(int*)((byte*)camera + 72) = 10;
                    if (*(int*)((byte*)camera + 48) == 0)
                        *(int*)((byte*)camera + 48) = state.FramesToAcquire / 2;
                }
                return state;
            }
        }

        private static void WriteRoi(CameraBase* camera, State state)
        {
            int left = (SensorMaxX - state.Width) / 2;
            int top = (SensorMaxY - state.Height) / 2;
            *(int*)((byte*)camera + 56) = left;
            *(int*)((byte*)camera + 60) = left + state.Width - 1;
            *(int*)((byte*)camera + 64) = top;
            *(int*)((byte*)camera + 68) = top + state.Height - 1;
        }

        // Resolution ------------------------------------------------------------------------

        internal static void GetResolution(CameraBase* camera, out int x, out int y)
        {
            State s = Of(camera);
            x = s.Width;
            y = s.Height;
        }

        /// <summary>
        /// Sets the image size, rounded down to the sensor increments and kept within the sensor;
        /// the frame rate, exposure and frames to acquire are clamped into their new ranges.
        /// </summary>
        internal static void SetResolution(CameraBase* camera, int x, int y)
        {
            State s = Of(camera);
            s.Width = Math.Max(SensorMinX, Math.Min(SensorMaxX, x - x % SensorIncX));
            s.Height = Math.Max(SensorMinY, Math.Min(SensorMaxY, y - y % SensorIncY));
            WriteRoi(camera, s);
            SetFrameRate(camera, s.FrameRate);
            SetFramesToAcquire(camera, s.FramesToAcquire);
        }

        internal static List<SensorResolution> GetResolutionList()
        {
            return new List<SensorResolution>
            {
                new SensorResolution(1280, 1024), new SensorResolution(1024, 768), new SensorResolution(800, 600),
                new SensorResolution(640, 480), new SensorResolution(320, 240), new SensorResolution(64, 48)
            };
        }

        // Frame rate and exposure -------------------------------------------------------------

        /// <summary>The highest frame rate at the current size: 10^9 pixels per second, at most 100000.</summary>
        internal static int GetFrameRateMax(CameraBase* camera)
        {
            State s = Of(camera);
            return (int)Math.Min(100000L, 1000000000L / ((long)s.Width * s.Height));
        }

        internal static int GetFrameRateMin(CameraBase* camera)
        {
            return 1;
        }

        internal static int GetFrameRate(CameraBase* camera)
        {
            return Of(camera).FrameRate;
        }

        internal static void SetFrameRate(CameraBase* camera, int fps)
        {
            State s = Of(camera);
            s.FrameRate = Math.Max(GetFrameRateMin(camera), Math.Min(GetFrameRateMax(camera), fps));
            s.Exposure = Math.Min(s.Exposure, GetExposureMax(camera));
        }

        /// <summary>The longest exposure at the current frame rate: one frame period in µs.</summary>
        internal static int GetExposureMax(CameraBase* camera)
        {
            return Math.Max(1, 1000000 / Of(camera).FrameRate);
        }

        internal static int GetExposureMin(CameraBase* camera)
        {
            return 1;
        }

        internal static int GetExposure(CameraBase* camera)
        {
            return Of(camera).Exposure;
        }

        internal static void SetExposure(CameraBase* camera, int exposure_in_us)
        {
            Of(camera).Exposure = Math.Max(GetExposureMin(camera), Math.Min(GetExposureMax(camera), exposure_in_us));
        }

        // Gain and multi slope ----------------------------------------------------------------

        internal static Gain GetGain(CameraBase* camera)
        {
            return Of(camera).Gain;
        }

        internal static void SetGain(CameraBase* camera, Gain gain)
        {
            Of(camera).Gain = gain;
        }

        internal static void GetMultiSlope(CameraBase* camera, out MultiSlopeMode mode, out int double_value, out int triple_value)
        {
            State s = Of(camera);
            mode = s.MultiSlope;
            double_value = s.DoubleThreshold;
            triple_value = s.TripleThreshold;
        }

        internal static void SetMultiSlope(CameraBase* camera, MultiSlopeMode mode, int double_value, int triple_value)
        {
            State s = Of(camera);
            s.MultiSlope = mode;
            s.DoubleThreshold = Math.Max(0, Math.Min(99999, double_value));
            s.TripleThreshold = Math.Max(0, Math.Min(99999, triple_value));
        }

        // Recording settings --------------------------------------------------------------------

        /// <summary>The most frames the memory holds at the current size.</summary>
        internal static int GetFramesToAcquireMax(CameraBase* camera)
        {
            State s = Of(camera);
            return (int)Math.Min(int.MaxValue, MemoryBytes / ((long)s.Width * s.Height));
        }

        internal static int GetFramesToAcquire(CameraBase* camera)
        {
            return Of(camera).FramesToAcquire;
        }

        /// <summary>Sets the frames to acquire (at least 2) and keeps the trigger position inside them.</summary>
        internal static void SetFramesToAcquire(CameraBase* camera, int frames)
        {
            State s = Of(camera);
            s.FramesToAcquire = Math.Max(2, Math.Min(GetFramesToAcquireMax(camera), frames));
            SetTriggerPosition(camera, GetTriggerPosition(camera));
        }

        internal static AcquisitionMode GetAcquisitionMode(CameraBase* camera)
        {
            return Of(camera).AcquisitionMode;
        }

        internal static void SetAcquisitionMode(CameraBase* camera, AcquisitionMode mode)
        {
            Of(camera).AcquisitionMode = mode;
        }

        internal static int GetNumberOfSequences(CameraBase* camera)
        {
            return Of(camera).NumberOfSequences;
        }

        internal static void SetNumberOfSequences(CameraBase* camera, int number)
        {
            State s = Of(camera);
            s.NumberOfSequences = Math.Max(1, number);
            s.RecordingIndex = Math.Min(s.RecordingIndex, s.NumberOfSequences);
        }

        internal static int GetRecordingIndex(CameraBase* camera)
        {
            return Of(camera).RecordingIndex;
        }

        internal static void SetRecordingIndex(CameraBase* camera, int index)
        {
            State s = Of(camera);
            s.RecordingIndex = Math.Max(1, Math.Min(s.NumberOfSequences, index));
        }

        internal static int GetSegments(CameraBase* camera)
        {
            return Of(camera).Segments;
        }

        internal static void SetSegments(CameraBase* camera, int segments)
        {
            Of(camera).Segments = Math.Max(1, segments);
        }

        // Trigger and sync (in the CameraBase block) ------------------------------------------

        internal static TriggerMode GetTriggerMode(CameraBase* camera)
        {
            Of(camera);
            return (TriggerMode)(*(int*)((byte*)camera + 44));
        }

        internal static void SetTriggerMode(CameraBase* camera, TriggerMode mode)
        {
            Of(camera);
            *(int*)((byte*)camera + 44) = (int)mode;
        }

        internal static int GetTriggerPosition(CameraBase* camera)
        {
            Of(camera);
            return *(int*)((byte*)camera + 48);
        }

        /// <summary>Trigger position in frames before the trigger: 1 to frames to acquire - 1.</summary>
        internal static void SetTriggerPosition(CameraBase* camera, int position)
        {
            State s = Of(camera);
            *(int*)((byte*)camera + 48) = Math.Max(1, Math.Min(s.FramesToAcquire - 1, position));
        }

        internal static SyncMode GetSyncMode(CameraBase* camera)
        {
            Of(camera);
            return (SyncMode)(*(int*)((byte*)camera + 76));
        }

        internal static void SetSyncMode(CameraBase* camera, SyncMode mode)
        {
            Of(camera);
            *(int*)((byte*)camera + 76) = (int)mode;
        }

        internal static int GetSensitivity(CameraBase* camera)
        {
            Of(camera);
            return *(int*)((byte*)camera + 72);
        }

        internal static void SetSensitivity(CameraBase* camera, int sensitivity)
        {
            Of(camera);
            *(int*)((byte*)camera + 72) = Math.Max(1, Math.Min(100, sensitivity));
        }

        // SSD and lens ----------------------------------------------------------------------

        internal static BackupModeSSD GetBackupModeSSD(CameraBase* camera)
        {
            return Of(camera).BackupMode;
        }

        internal static void SetBackupModeSSD(CameraBase* camera, BackupModeSSD mode)
        {
            Of(camera).BackupMode = mode;
        }

        internal static int GetSequencesSSD(CameraBase* camera)
        {
            return Of(camera).SequencesSSD;
        }

        internal static void SetSequencesSSD(CameraBase* camera, int sequences)
        {
            Of(camera).SequencesSSD = Math.Max(1, Math.Min(16, sequences));
        }

        internal static string GetDescription(CameraBase* camera)
        {
            return Of(camera).Description;
        }

        internal static void SetDescription(CameraBase* camera, string description)
        {
            Of(camera).Description = description ?? "";
        }

        internal static int GetFocus(CameraBase* camera)
        {
            return Of(camera).Focus;
        }

        internal static void SetFocus(CameraBase* camera, int position)
        {
            Of(camera).Focus = Math.Max(0, Math.Min(100, position));
        }

        internal static int GetAperture(CameraBase* camera)
        {
            return Of(camera).Aperture;
        }

        internal static void SetAperture(CameraBase* camera, int index)
        {
            Of(camera).Aperture = Math.Max(0, Math.Min(10, index));
        }

        // Mode, live and recording --------------------------------------------------------------

        internal static CameraMode GetMode(CameraBase* camera)
        {
            return Of(camera).Mode;
        }

        internal static void SetMode(CameraBase* camera, CameraMode mode)
        {
            Of(camera).Mode = mode;
            *(int*)((byte*)camera + 20) = (int)mode;
        }

        internal static RecordingState GetRecordingState(CameraBase* camera)
        {
            return Of(camera).Recording;
        }

        /// <summary>
        /// Starts a recording: the camera fills its ring buffer and waits for the trigger (with the
        /// auto trigger it triggers itself at once).
        /// </summary>
        internal static void StartRecording(CameraBase* camera)
        {
            State s = Of(camera);
            SetMode(camera, CameraMode.Record);
            s.Recording = RecordingState.STATE_REC_WAIT_FOR_TRIGGER;
            if (GetTriggerMode(camera) == TriggerMode.TRIGGER_AUTO)
                Trigger(camera);
        }

        /// <summary>
        /// The trigger: the frames after the trigger position are taken and the recording ends with
        /// frames-to-acquire frames in the memory, at the recording index. No effect unless waiting.
        /// </summary>
        internal static void Trigger(CameraBase* camera)
        {
            State s = Of(camera);
            if (s.Recording != RecordingState.STATE_REC_WAIT_FOR_TRIGGER && s.Recording != RecordingState.STATE_REC_RECORDING)
                return;
            Store(camera, s);
            s.Recording = RecordingState.STATE_REC_FINISHED;
            SetMode(camera, CameraMode.Stop);
        }

        /// <summary>
        /// Stops a recording without trigger: the ring buffer is full, so the memory keeps the last
        /// frames-to-acquire frames, as at a trigger at the end.
        /// </summary>
        internal static void StopRecording(CameraBase* camera)
        {
            State s = Of(camera);
            if (s.Recording == RecordingState.STATE_REC_WAIT_FOR_TRIGGER || s.Recording == RecordingState.STATE_REC_RECORDING)
            {
                Store(camera, s);
                s.Recording = RecordingState.STATE_REC_ABORTED;
            }
            SetMode(camera, CameraMode.Stop);
        }

        private static void Store(CameraBase* camera, State s)
        {
            int index = s.RecordingIndex - 1;
            MemorySequence sequence = new MemorySequence
            {
                Frames = s.FramesToAcquire, Width = s.Width, Height = s.Height, Fps = s.FrameRate, Exposure = s.Exposure,
                TriggerPosition = GetTriggerPosition(camera), Number = index
            };
            lock (s_lock)
            {
                while (s.Memory.Count <= index)
                    s.Memory.Add(null);
                s.Memory[index] = sequence;
                if (s.AcquisitionMode != AcquisitionMode.ACQ_MODE_SINGLE_SEQUENCE && s.RecordingIndex < s.NumberOfSequences)
                    s.RecordingIndex++;
            }
        }

        /// <summary>The recorded sequences in the camera memory (empty ones are left out).</summary>
        internal static List<MemorySequence> GetMemorySequences(CameraBase* camera)
        {
            List<MemorySequence> list = new List<MemorySequence>();
            lock (s_lock)
            {
                foreach (MemorySequence sequence in Of(camera).Memory)
                {
                    if (sequence != null)
                        list.Add(sequence);
                }
            }
            return list;
        }

        /// <summary>A frame of a recorded sequence, 8 bits per pixel row by row; false past its end.</summary>
        internal static bool ReadMemoryFrame(MemorySequence sequence, int frame, byte* buffer, out ulong time_marker)
        {
            time_marker = 0;
            if (sequence == null || frame < 0 || frame >= sequence.Frames || buffer == null)
                return false;
            SimulatedDevices.Sequence simulated = Simulated(sequence.Width, sequence.Height, sequence.Fps, sequence.Number);
            SimulatedDevices.Frame(simulated, sequence.First + frame, buffer);
            time_marker = SimulatedDevices.TimeMarker(simulated, sequence.First + frame);
            return true;
        }

        /// <summary>The next live frame at the current size, 8 bits per pixel; returns its number.</summary>
        internal static long ReadLiveFrame(CameraBase* camera, byte* buffer)
        {
            State s = Of(camera);
            long frame;
            lock (s_lock)
                frame = s.LiveFrame++;
            SimulatedDevices.Frame(Simulated(s.Width, s.Height, s.FrameRate, 0), (int)(frame & 0xFFFF), buffer);
            return frame;
        }

        private static SimulatedDevices.Sequence Simulated(int width, int height, int fps, int number)
        {
            return new SimulatedDevices.Sequence { Width = width, Height = height, Fps = fps, Number = number, Frames = int.MaxValue };
        }

        // The camera's SSD ---------------------------------------------------------------------

        /// <summary>
        /// Copies frames first..last of a memory sequence onto the camera's SSD as a new sequence
        /// with the description; false for a range outside the sequence.
        /// </summary>
        internal static bool SaveToSSD(CameraBase* camera, MemorySequence sequence, int first, int last, string description)
        {
            if (sequence == null || first < 0 || last < first || last >= sequence.Frames)
                return false;
            State s = Of(camera);
            lock (s_lock)
            {
                s.SSD.Add(new MemorySequence
                {
                    Frames = last - first + 1, Width = sequence.Width, Height = sequence.Height, Fps = sequence.Fps,
                    Exposure = sequence.Exposure, TriggerPosition = Math.Max(0, Math.Min(last - first, sequence.TriggerPosition - first)),
                    Number = sequence.Number, First = sequence.First + first, Description = description ?? ""
                });
            }
            return true;
        }

        internal static List<MemorySequence> GetSSDSequences(CameraBase* camera)
        {
            lock (s_lock)
                return new List<MemorySequence>(Of(camera).SSD);
        }

        /// <summary>Deletes the SSD sequences from index on (the SSD deletes only trailing sequences); false past the end.</summary>
        internal static bool DeleteSSDSequences(CameraBase* camera, int index)
        {
            State s = Of(camera);
            lock (s_lock)
            {
                if (index < 0 || index >= s.SSD.Count)
                    return false;
                s.SSD.RemoveRange(index, s.SSD.Count - index);
            }
            return true;
        }

        internal static bool SetSSDDescription(CameraBase* camera, int index, string description)
        {
            State s = Of(camera);
            lock (s_lock)
            {
                if (index < 0 || index >= s.SSD.Count)
                    return false;
                s.SSD[index].Description = description ?? "";
            }
            return true;
        }

        // Camera setups -----------------------------------------------------------------------

        /// <summary>Writes the camera's settings into a project camera setup.</summary>
        internal static void ToSetup(CameraBase* camera, Velsalor.Project.CameraSetup setup)
        {
            State s = Of(camera);
            setup.ResolutionX(s.Width);
            setup.ResolutionY(s.Height);
            setup.Speed(s.FrameRate);
            setup.Exposure(s.Exposure);
            setup.NumberOfFrames(s.FramesToAcquire);
            setup.TriggerPos(GetTriggerPosition(camera));
            setup.TriggerSource((int)GetTriggerMode(camera));
            setup.SyncMode((int)GetSyncMode(camera));
            setup.TriggerROISensitivity(GetSensitivity(camera));
            setup.FocusPosition(s.Focus);
            setup.ApertureIndex(s.Aperture);
            setup.MultiSlopeMode(s.MultiSlope);
            setup.MultiSlopeDoubleThreshold(s.DoubleThreshold);
            setup.MultiSlopeTripleThreshold(s.TripleThreshold);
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
