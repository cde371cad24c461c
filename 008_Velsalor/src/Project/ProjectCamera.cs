/*
 * Holds a camera's project settings: name, serial number, camera model, a software FPN switch and
 * a processing parameter. The processing parameter is the only member the camera owns and
 * disposes. The other values are plain fields written and read through overloaded accessor pairs,
 * and Cleanup does nothing.
 */
using System;
using Velsalor.Device;

namespace Velsalor.Project
{
    public class ProjectCamera: IDisposable
    {
        #region Attributes
        
        private String m_name;
        private String m_serial;
        /// <summary>
        /// Owned by the camera. A caller that reads it must not dispose it while the camera still
        /// holds it.
        /// </summary>
        private ProcessingParameter m_processingParameter;
        private Velsalor.Device.Camera.CameraModel m_model;

        private Boolean m_software_fpn_enable;
        
        #endregion

        private void Cleanup()
        {
        }
        
        #region Attribute access functions

        public void Name(String name)
	    {
		    m_name = name;
	    }

        public String Name()
	    {
		    return m_name;
	    }

        public void Serial(String name)
	    {
		    m_serial = name;
	    }

        public String Serial()
	    {
		    return m_serial;
	    }

        /// <summary>
        /// The parameter is stored and a previously stored, different parameter is disposed.
        /// Dispose later disposes the stored one.
        /// </summary>
        public void ProcessingParameter(ProcessingParameter parameter)
	    {
            ProcessingParameter previous = m_processingParameter;
		    try
            {
                m_processingParameter = parameter;
		    }
		    finally
		    {
			    if ((previous != null) && (previous != parameter))
			    {
				    previous.Dispose();
			    }
		    }
	    }

	    /// <summary>
	    /// Returns the owned instance itself. Disposing the camera also disposes this object.
	    /// </summary>
	    public ProcessingParameter ProcessingParameter()
	    {
		    return m_processingParameter;
	    }

        /// <summary>
        /// A plain stored flag. Setting it has no other effect here.
        /// </summary>
        public void SoftwareFPN(Boolean enable)
	    {
		    m_software_fpn_enable = enable;
	    }

        public Boolean SoftwareFPN()
	    {
		    return m_software_fpn_enable;
	    }

        public Velsalor.Device.Camera.CameraModel Model()
	    {
		    return m_model;
	    }

        public void Model(Velsalor.Device.Camera.CameraModel model)
	    {
		    m_model = model;
	    }

        #endregion
        
        /// <summary>
        /// The parameter is disposed in finally so that it is released even if Cleanup throws. A
        /// null parameter is skipped.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    if (m_processingParameter != null)
                    {
                        ((IDisposable)m_processingParameter).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Runs Dispose(true), which disposes the processing parameter, then suppresses
        /// finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
