/*
 * Holds the settings of one camera setup: exposure, frame count, resolution, speed, sync and
 * trigger settings, trigger ROI, lens aperture and focus, and multislope thresholds. Most values
 * are overloaded get/set pairs of one name that store whatever is passed, with no range checks.
 * The setup owns a single trigger ROI for its whole life, and ROI data moves in and out only by
 * copying, through op_Assign and the two TriggerROI overloads. Disposing the setup disposes that
 * ROI, so each setup made by the copy constructor disposes its own ROI independently.
 */
namespace Velsalor.Project
{
    using Velsalor.Logging;
    using Velsalor.Resource;
    using Velsalor.Device.Camera;
    using Velsalor.Device.Camera.Interface;
    using System;
    using System.Windows.Forms;
    
    /// <summary>
    /// Sync mode and trigger source are kept as plain ints, not enums, so any int is accepted; for
    /// example SyncMode(7) is stored as is, and Convert.SyncModeToString would show it as Not
    /// Defined if it is no SyncMode member.
    /// </summary>
    public class CameraSetup : System.IDisposable
    {
        /// <summary>
        /// available flag
        /// </summary>
        private bool m_available;
        
        /// <summary>
        /// Exposure
        /// </summary>
        private int m_exposure;
        
        /// <summary>
        /// Identifier of the given model
        /// </summary>
        private int m_model;
        
        /// <summary>
        /// True if camera is deletable, otherwise false
        /// </summary>
        private bool m_deletable;
        
        /// <summary>
        /// Name of the camera model
        /// </summary>
        private string m_name;
        
        /// <summary>
        /// Number of frames to acquire
        /// </summary>
        private int m_numberOfFrames;
        
        /// <summary>
        /// Resolution in pixels in X 
        /// </summary>
        private int m_resolutionX;
        
        /// <summary>
        /// Resolution in pixels in Y 
        /// </summary>
        private int m_resolutionY;
        
        /// <summary>
        /// serial number as string
        /// </summary>
        private string m_serial;
        
        /// <summary>
        /// speed in frame per seconds
        /// </summary>
        private int m_speed;
        
        /// <summary>
        /// sync mode: internal or external
        /// </summary>
        private int m_syncMode;
        
        /// <summary>
        /// trigger pos
        /// </summary>
        private int m_triggerPos;
        
        /// <summary>
        /// trigger source: ext ttl, ext switch or auto
        /// </summary>
        private int m_triggerSource;

        /// <summary>
        /// trigger roi for trigger mode auto
        /// </summary>
        private readonly ROI m_trigger_roi;

        /// <summary>
        /// trigger roi sensitivity
        /// </summary>
        private int m_trigger_roi_sensitivity;

        /// <summary>
        /// Aperture index of the lens
        /// </summary>
        private int m_aperture_index;

        /// <summary>
        /// Focus position
        /// </summary>
        private int m_focus_position;
                  
        /// <summary>
        /// Multi Slope Mode
        /// </summary>
        private MultiSlopeMode m_multislope_mode;
                  
        /// <summary>
        /// Double Threshold
        /// </summary>
        private int m_multislope_double_threshold;
                  
        /// <summary>
        /// Tripel Threshold
        /// </summary>
        private int m_multislope_triple_threshold;

        /// <summary>
        /// Holds nothing to release; the trigger ROI is disposed separately in Dispose(bool).
        /// </summary>
        private void Destruct()
        {
            return;
        }

        /// <summary>
        /// A deletable, available setup with empty name and serial and an empty trigger ROI.
        /// </summary>
        public CameraSetup()
        {
            // Created once here and never replaced, as the field is readonly; every later ROI
            // change copies into this object.
            m_trigger_roi = new ROI();
            // A new setup counts as available and deletable until told otherwise.
            m_available = true;
            m_deletable = true;
            m_name = "";
            m_serial = "";
        }

        /// <summary>
        /// A copy of other, with its own trigger ROI.
        /// </summary>
        public CameraSetup(CameraSetup other) : this()
        {
            // The chained this() runs first, so m_trigger_roi already exists when op_Assign copies
            // into it.
            op_Assign(other);
        }

        /// <summary>
        /// Copies every field of other into this setup and returns this, so calls can be chained; a
        /// null other throws on the first field access.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        public CameraSetup
        op_Assign(CameraSetup other)
        {
            // The available and deletable flags are copied too, so a copy of a setup marked not
            // available is also not available.
            this.m_deletable = other.m_deletable;
            
            this.m_exposure = other.m_exposure;
            
            this.m_model = other.m_model;
            this.m_name = other.m_name;
            
            this.m_numberOfFrames = other.m_numberOfFrames;
            
            this.m_available = other.m_available;
            
            this.m_resolutionX = other.m_resolutionX;
            
            this.m_resolutionY = other.m_resolutionY;
            
            this.m_serial = other.m_serial;
            this.m_speed = other.m_speed;
            
            this.m_syncMode = other.m_syncMode;
            
            this.m_triggerPos = other.m_triggerPos;
            
            this.m_triggerSource = other.m_triggerSource;
            // Copies the contents of the other ROI into this setup's own ROI instead of sharing
            // the reference, so disposing or editing one setup's ROI leaves the other's untouched.
            this.m_trigger_roi.op_Assign(other.m_trigger_roi);
            
            this.m_trigger_roi_sensitivity = other.m_trigger_roi_sensitivity;
            this.m_aperture_index = other.m_aperture_index;
            this.m_focus_position = other.m_focus_position;
            this.m_multislope_mode = other.m_multislope_mode;
            this.m_multislope_double_threshold = other.m_multislope_double_threshold;
            this.m_multislope_triple_threshold = other.m_multislope_triple_threshold;

            return this;
        }
        
        public void Deletable([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool deletable)
        {
            m_deletable = deletable;
        }
        
        [return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Deletable()
        {
            return m_deletable;
        }
        
        public void Exposure(int exposure)
        {
            m_exposure = exposure;
        }
        
        public int Exposure()
        {
            return m_exposure;
        }
        
        /// <summary>
        /// Starts true and is only turned false by SetNotAvailable; only op_Assign can bring it
        /// back to true, by copying from an available setup.
        /// </summary>
        [return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool IsAvailable()
        {
            return m_available;
        }
        
        public void Model(int model)
        {
            m_model = model;
        }
        
        public int Model()
        {
            return m_model;
        }
        
        public void Name(string name)
        {
            m_name = name;
        }
        
        public string Name()
        {
            return m_name;
        }
        
        public void NumberOfFrames(int numberOfFrames)
        {
            m_numberOfFrames = numberOfFrames;
        }
        
        public int NumberOfFrames()
        {
            return m_numberOfFrames;
        }
        
        public void ResolutionX(int resolutionX)
        {
            m_resolutionX = resolutionX;
        }
        
        public int ResolutionX()
        {
            return m_resolutionX;
        }
        
        public void ResolutionY(int resolutionY)
        {
            m_resolutionY = resolutionY;
        }
        
        public int ResolutionY()
        {
            return m_resolutionY;
        }
        
        public void Serial(string serial)
        {
            m_serial = serial;
        }
        
        public string Serial()
        {
            return m_serial;
        }
        
        public void Speed(int speed)
        {
            m_speed = speed;
        }
        
        public int Speed()
        {
            return m_speed;
        }
        
        public void SyncMode(int syncMode)
        {
            m_syncMode = syncMode;
        }
        
        public int SyncMode()
        {
            return m_syncMode;
        }
        
        public void TriggerPos(int pos)
        {
            m_triggerPos = pos;
        }
        
        public int TriggerPos()
        {
            return m_triggerPos;
        }
        
        public void TriggerSource(int triggerSource)
        {
            m_triggerSource = triggerSource;
        }
        
        public int TriggerSource()
        {
            return m_triggerSource;
        }
        
        /// <summary>
        /// Takes ownership of roi: its values are copied into this setup's ROI and roi itself is
        /// then disposed, so the caller must not use roi after this call.
        /// </summary>
        public void TriggerROI(ROI roi)
        {
            bool assigned = false;
            try {
                m_trigger_roi.op_Assign(roi);
                assigned = true;
            }
            finally {
                // If copying throws, roi is still disposed here before the exception leaves the
                // method, so ownership passes to this method on both the success and the failure
                // path.
                if (!assigned) {
                    if ((roi == null)) {
                    }
                    else {
                        roi.Dispose();
                    }
                }
            }
            // Reached only after a successful copy; the null check keeps a null argument from
            // throwing on Dispose.
            if ((roi == null)) {
                return;
            }
            roi.Dispose();
            return;
        }
        
        /// <summary>
        /// Hands the caller a fresh copy of the trigger ROI through roi; edits to it do not reach
        /// this setup, and the caller owns and must dispose it.
        /// </summary>
        public void TriggerROI(ref ROI roi)
        {
            global::System.UInt32 state = 0U;
            // The copy is made before roi is replaced, so any ROI the caller passed in is
            // overwritten without being disposed here.
            ROI copy = new ROI(m_trigger_roi);
            bool assigned = false;
            try {
                state = 1U;
                roi = copy;
                assigned = true;
            }
            finally {
                if (!assigned) {
                    if (((state & 1U) 
                                != 0U)) {
                        state = (state & 4294967294U);
                        roi.Dispose();
                    }
                }
            }
            return;
        }
        
        public void TriggerROISensitivity(int sensitivity)
        {
            m_trigger_roi_sensitivity = sensitivity;
        }
        
        public int TriggerROISensitivity()
        {
            return m_trigger_roi_sensitivity;
        }

        public void ApertureIndex(int index)
        {
            m_aperture_index = index;
        }

        public int ApertureIndex()
        {
            return m_aperture_index;
        }

        public void FocusPosition(int focus_position) 
        {
            m_focus_position = focus_position;
        }

        public int FocusPosition() 
        {
            return m_focus_position;
        }

        /// <summary>
        /// Unlike sync mode and trigger source, this value is stored as the MultiSlopeMode enum;
        /// the two thresholds are kept whatever the mode.
        /// </summary>
        public void MultiSlopeMode(MultiSlopeMode mode)
        {
            m_multislope_mode = mode;
        }

        public MultiSlopeMode MultiSlopeMode()
        {
            return m_multislope_mode;
        }

        public void MultiSlopeDoubleThreshold(int double_threshold)
        {
            m_multislope_double_threshold = double_threshold;
        }

        public int MultiSlopeDoubleThreshold()
        {
            return m_multislope_double_threshold;
        }

        public void MultiSlopeTripleThreshold(int triple_threshold)
        {
            m_multislope_triple_threshold = triple_threshold;
        }

        public int MultiSlopeTripleThreshold()
        {
            return m_multislope_triple_threshold;
        }

        /// <summary>
        /// One-way switch; there is no matching setter that makes the setup available again.
        /// </summary>
        public void SetNotAvailable()
        {
            m_available = false;
        }
        
        /// <summary>
        /// With disposing false it returns at once and touches no managed objects.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if ((disposing == false)) {
                return;
            }

            // Destruct runs inside try so that the trigger ROI in finally is disposed even if
            // Destruct throws.
            try {
                this.Destruct();
            }
            finally{
                ((global::System.IDisposable)(this.m_trigger_roi)).Dispose();
            }
        }
        
        /// <summary>
        /// Disposes through Dispose(true) and then tells the garbage collector not to finalize this
        /// object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}
