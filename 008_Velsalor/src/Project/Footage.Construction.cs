using System;
using System.Collections.Generic;
using System.Text;

namespace Velsalor.Project
{
    public partial class Footage
    {
        /// <summary>
        /// An available footage without frames, with its own processing parameter and empty lists.
        /// </summary>
        public Footage()
        {
            m_available = true;
            m_name = "";
            m_sequenceFile = "";
            m_description = "";
            m_processingParameter = new ProcessingParameter();
            m_cameraSetup = new CameraSetup();
            m_overlays = new List<OverlayBase>();
            m_measurements = new List<Velsalor.Measurement.Measurement>();
            m_tracking_objects = new List<Velsalor.Tracking.TrackingObject>();
            m_tracking_data_views = new List<Velsalor.Tracking.TrackingDataView>();
        }

        /// <summary>
        /// Opens the sequence file for reading unless it is open already. Returns false when it
        /// cannot be opened; the next call tries again.
        /// </summary>
        public unsafe Boolean Open()
        {
            if (m_file == null && !String.IsNullOrEmpty(m_sequenceFile))
            {
                byte[] path = Encoding.UTF8.GetBytes(m_sequenceFile + "\0");
                _iobuf* file = null;
                fixed (byte* p_path = path)
                fixed (byte* p_mode = Encoding.ASCII.GetBytes("rb\0"))
                {
                    if (global::Module1.fopen_s(&file, (sbyte*)p_path, (sbyte*)p_mode) == 0)
                    {
                        m_file = file;
                    }
                }
            }
            return m_file != null;
        }
    }
}
