namespace Velsalor.Device.Camera
{
    using Velsalor.Logging;
    using Velsalor.Resource;
    using Velsalor.Device.Camera.Interface;
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Camera connection data
    /// </summary>
    public class ConnectionData : IDisposable
    {
        /// <summary>
        /// Camera series
        /// </summary>
        private CameraSeries m_camera_series;
        
        /// <summary>
        /// Connectable flag
        /// Camera is existing as (disconnected) CameraSetup and its data can be loaded.
        /// </summary>
        private bool m_connectable;
        
        /// <summary>
        /// Connection type
        /// </summary>
        private ConnectionType m_connection_type;
        
        /// <summary>
        /// Id
        /// </summary>
        private uint m_id; 
        
        /// <summary>
        /// Name of the connection data eg a predefined value for connecting or loading settings
        /// </summary>
        private string m_name;

        /// <summary>
        /// Interface connection data
        /// </summary>
        private IInterface m_interface;

        /// <summary>
        /// Interface type
        /// </summary>
        private Interface.Type m_interface_type;

        /// <summary>
        /// Constructor of class ConnectionData
        /// </summary>
        /// <param name="interface_type">interface type: Ethernet, CoaXPress, ...</param>
        public ConnectionData(Interface.Type interface_type)
        {
            // Starts as NONE until a caller sets the connection type explicitly.
            m_connection_type = Velsalor.Device.Camera.ConnectionType.NONE;
            m_interface = null;
            m_interface_type = interface_type;

            // Only Ethernet and CoaXPress get interface data. Any other type leaves m_interface
            // null, so Interface() returns null for it.
            switch  (m_interface_type) {
                        case Velsalor.Device.Camera.Interface.Type.Ethernet:
                            m_interface = new Interface.GigE();
                            break;
                        case Velsalor.Device.Camera.Interface.Type.CoaXPress:
                            m_interface = new Interface.CoaXPress();
                            break;
                        default:
                            break;
            }
        }
        
        /// <summary>
        /// Releases the owned interface object if it is disposable, then drops the reference. A
        /// second call finds null and does nothing, so disposing twice is harmless.
        /// </summary>
        private void Destruct()
        {
            IDisposable disposable;
            IInterface iface = m_interface;
            if (null != iface) {
               disposable = iface as IDisposable;
               if (null != disposable) {
                  disposable.Dispose();
               }
               m_interface = null;
            }
            return;
        }
        
        /// <summary>
        /// Gets the camera series
        /// </summary>
        /// <returns>Camera series</returns>
        public CameraSeries CameraSeries()
        {
            return m_camera_series;
        }
        
        /// <summary>
        /// Sets the camera series
        /// </summary>
        /// <param name="camera_series">Camera series</param>
        public void CameraSeries(CameraSeries camera_series)
        {
            m_camera_series = camera_series;
        }
        
        /// <summary>
        /// Checks if connection data is connectable
        /// </summary>
        /// <returns>true if connectable, otherwise false</returns>
        [return : MarshalAs(UnmanagedType.U1)]
        public bool Connectable()
        {
            return m_connectable;
        }
        
        /// <summary>
        /// Sets the connectable flag
        /// </summary>
        /// <param name="connectable">true if connectable, otherwise false</param>
        public void Connectable([MarshalAs(UnmanagedType.U1)] bool connectable)
        {
            m_connectable = connectable;
        }
        
        /// <summary>
        /// Gets the connection type
        /// </summary>
        /// <returns>Connection type</returns>
        public ConnectionType ConnectionType()
        {
            return m_connection_type;
        }
        
        /// <summary>
        /// Sets the connection type
        /// </summary>
        /// <param name="connection_type">Connection type</param>
        public void ConnectionType(ConnectionType connection_type)
        {
            m_connection_type = connection_type;
        }
        
        /// <summary>
        /// Gets the id
        /// </summary>
        /// <returns>Id</returns>
        public uint Id()
        {
            return m_id;
        }
        
        /// <summary>
        /// Sets the id
        /// </summary>
        /// <param name="id">Id</param>
        public void Id(uint id)
        {
            m_id = id;
        }
        
        /// <summary>
        /// Gets the name
        /// </summary>
        /// <returns>Name</returns>
        public string Name()
        {
            return m_name;
        }
        
        /// <summary>
        /// Sets the name
        /// </summary>
        /// <param name="name">Name</param>
        public void Name(string name)
        {
            m_name = name;
        }

        /// <summary>
        /// Gets details for the connection
        /// </summary>
        /// <returns>further details</returns>
        public string Details()
        {
            string details = null;

             // Details must use the same interface type that chose the object in the constructor.
             // Each cast here relies on that pairing, and if they ever differ the cast throws
             // InvalidCastException.
             switch (m_interface_type) {
                        case Velsalor.Device.Camera.Interface.Type.Ethernet:
                            // For Ethernet the details are only the camera IP, which is null if it
                            // was never set.
                            details = ((Interface.GigE)(m_interface)).Ip();
                            break;
                        case Velsalor.Device.Camera.Interface.Type.CoaXPress:
                            Interface.CoaXPress cxp = (Interface.CoaXPress)(m_interface);
                            // Unset manufacturer or model strings are joined as empty text,
                            // because string concatenation treats null as empty.
                            details = cxp.FrameGrabberManufacturer() + " " + cxp.FrameGrabberModel();
                            details += "; Board '" + cxp.BoardNumber() + "'";
                            
                            // Chooses singular or plural, for example "1 Link" but "4 Links".
                            if (cxp.Links() == 1) {
                                details += ", " + cxp.Links() + " Link";
                            } else {
                                details += ", " + cxp.Links() + " Links";
                            }

                            // Uses the Convert helper in this namespace, not System.Convert, so
                            // the bitrate appears as display text. For example, CXP_6 gives "6.25
                            // Gbit/s" and a full result reads like "…; Board '0', 4 Links, 6.25
                            // Gbit/s".
                            details += ", " + Convert.ToString(cxp.Bitrate());

                            break;
                        default:
                            // Any other interface type returns null, not an empty string, so
                            // callers must handle null.
                            break;
            }
            return details;
        }
        
        /// <summary>
        /// Gets the interface type
        /// </summary>
        /// <returns>Interface type</returns>
        public Interface.Type InterfaceType()
        {
            return m_interface_type;
        }
        
        /// <summary>
        /// Gets the interface connection data
        /// </summary>
        /// <returns>Interface connection data</returns>
        public IInterface Interface()
        {
            return m_interface;
        }
        
        /// <summary>
        /// With disposing false it returns at once, because the owned interface object is managed
        /// and must not be touched during finalization.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if ((disposing == false)) {
                return;
            }
            this.Destruct();
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
