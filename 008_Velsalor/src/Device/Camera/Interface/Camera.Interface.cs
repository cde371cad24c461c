namespace Velsalor.Device.Camera.Interface
{
    using System;
    using System.Runtime.InteropServices;
    using Velsalor.Logging;

    /// <summary>
    /// Common base for the connection data of each physical interface. Type reports which concrete
    /// interface the data belongs to.
    /// </summary>
    public abstract class IInterface
    {
        /// <summary>
        /// Interface type
        /// </summary>
        protected Type m_type;

        public IInterface()
        {
        }

        /// <summary>
        /// Returns the interface type
        /// </summary>
        /// <returns>interface type</returns>
        public abstract Type Type();
    }

    /// <summary>
    /// Base interface connection data
    /// </summary>
    public class Base : IInterface
    {
        /// <summary>
        /// Returns the interface type
        /// </summary>
        /// <returns>interface type</returns>
        public override Type Type()
        {
            // Returns the stored m_type. No class shown here ever assigns it, so it stays at its
            // default value unless a subclass sets it.
            return m_type;
        }
    }

    /// <summary>
    /// CoaXPress interface connection data
    /// </summary>
    public class CoaXPress : Base, IDisposable
    {
        /// <summary>
        /// CXP bitrate
        /// </summary>
        private CoaXPressBitrate m_bitrate;

        /// <summary>
        /// Frame grabber board number
        /// </summary>
        private int m_board_number;
 
        /// <summary>
        /// Frame grabber manufacturer name
        /// </summary>
        private string m_fg_manufacturer;
 
        /// <summary>
        /// Frame grabber model name
        /// </summary>
        private string m_fg_model;
  
        /// <summary>
        /// number of CoaXPress links
        /// </summary>
        private int m_links;
    
        /// <summary>
        /// PoCXP flag
        /// </summary>
        private bool m_PoCXP;

        /// <summary>
        /// Has no effect. It is the only step of Dispose(true) because this class holds no
        /// disposable fields.
        /// </summary>
        private void Destruct()
        {
            return;
        }
        
        /// <summary>
        /// Gets the CXP bitrate
        /// </summary>
        /// <returns>CXP bitrate</returns>
        public CoaXPressBitrate Bitrate()
        {
            return m_bitrate;
        }

        /// <summary>
        /// Sets the CXP bitrate
        /// </summary>
        /// <param name="bitrate">CXP bitrate</param>
        public void Bitrate(CoaXPressBitrate bitrate)
        {
            m_bitrate = bitrate;
        }

        /// <summary>
        /// Gets the frame grabber board number
        /// </summary>
        /// <returns>Frame grabber board number</returns>
        public int BoardNumber()
        {
            return m_board_number;
        }

        /// <summary>
        /// Sets the frame grabber board number
        /// </summary>
        /// <param name="board_number">Frame grabber board number</param>
        public void BoardNumber(int board_number)
        {
            m_board_number = board_number;
        }

        /// <summary>
        /// Gets the frame grabber manufacturer
        /// </summary>
        /// <returns>Frame grabber manufacturer</returns>
        public string FrameGrabberManufacturer()
        {
            return m_fg_manufacturer;
        }

        /// <summary>
        /// Sets the frame grabber manufacturer
        /// </summary>
        /// <param name="manufacturer">Frame grabber manufacturer</param>
        public void FrameGrabberManufacturer(string manufacturer)
        {
            m_fg_manufacturer = manufacturer;
        }

        /// <summary>
        /// Gets the frame grabber model
        /// </summary>
        /// <returns>Frame grabber model</returns>
        public string FrameGrabberModel()
        {
            return m_fg_model;
        }

        /// <summary>
        /// Sets the frame grabber model
        /// </summary>
        /// <param name="model">Frame grabber model</param>
        public void FrameGrabberModel(string model)
        {
            m_fg_model = model;
        }

        /// <summary>
        /// Gets the CoaXPress links
        /// </summary>
        /// <returns>number of CoaXPress links</returns>
        public int Links()
        {
            return m_links;
        }

        /// <summary>
        /// Sets the number of CoaXPress links
        /// </summary>
        /// <param name="links">number of CoaXPress links</param>
        public void Links(int links)
        {
            m_links = links;
        }

        /// <summary>
        /// Checks if PoCXP flag is set
        /// </summary>
        /// <returns>true if PoCXP flag is set, otherwise false</returns>
        [return : MarshalAs(UnmanagedType.U1)]
        public bool PoCXP()
        {
            return m_PoCXP;
        }

        /// <summary>
        /// Sets the PoCXP flag
        /// </summary>
        /// <param name="poCXP">PoCXP flag</param>
        public void PoCXP([MarshalAs(UnmanagedType.U1)] bool poCXP)
        {
            m_PoCXP = poCXP;
        }

        /// <summary>
        /// With disposing false it returns at once. With true it runs dec, which holds nothing to
        /// release.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if ((disposing == false)) {
                return;
            }
            this.Destruct();
        }
        
        /// <summary>
        /// Implements IDisposable so owners can release every interface type the same way through
        /// an IDisposable cast.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Ethernet Interface connection data
    /// </summary>
    public class GigE : Base, IDisposable
    {
        /// <summary>
        /// Camera IP
        /// </summary>
        private string m_ip;

        /// <summary>
        /// Network interface IP
        /// </summary>
        private string m_ip_nic;
 
        /// <summary>
        /// Camera MAC
        /// </summary>
        private string m_mac;
 
        /// <summary>
        /// Network interface MAC
        /// </summary>
        private string m_mac_nic;
     
        /// <summary>
        /// Port
        /// </summary>
        private int m_port;
     
        /// <summary>
        /// Camera subnet
        /// </summary>
        private string m_subnet;
     
        /// <summary>
        /// Network interface subnet
        /// </summary>
        private string m_subnet_nic;
    
        
        /// <summary>
        /// Has no effect. It is the only step of Dispose(true) because this class holds no
        /// disposable fields.
        /// </summary>
        private void Destruct()
        {
            return;
        }
        
        /// <summary>
        /// Gets the IP of the camera
        /// </summary>
        /// <returns>IP of the camera as string</returns>
        public string Ip()
        {
            return m_ip;
        }
        
        /// <summary>
        /// Sets the IP of the camera
        /// </summary>
        /// <param name="ip">IP of the camera as string</param>
        public void Ip(string ip)
        {
            m_ip = ip;
        }
        
        /// <summary>
        /// Gets the IP of the network interface
        /// </summary>
        /// <returns>IP of the network interface as string</returns>
        public string IpNic()
        {
            return m_ip_nic;
        }
        
        /// <summary>
        /// Sets the IP of the network interface
        /// </summary>
        /// <param name="ip_nic">IP of the network interface as string</param>
        public void IpNic(string ip_nic)
        {
            m_ip_nic = ip_nic;
        }
        
        /// <summary>
        /// Gets the MAC of the camera
        /// </summary>
        /// <returns>MAC of the camera as string</returns>
        public string Mac()
        {
            return m_mac;
        }
        
        /// <summary>
        /// Sets the MAC of the camera
        /// </summary>
        /// <param name="mac">MAC of the camera as string</param>
        public void Mac(string mac)
        {
            m_mac = mac;
        }
        
        /// <summary>
        /// Gets the MAC of the network interface
        /// </summary>
        /// <returns>MAC of the network interface as string</returns>
        public string MacNic()
        {
            return m_mac_nic;
        }
        
        /// <summary>
        /// Sets the MAC of the network interface
        /// </summary>
        /// <param name="mac_nic">MAC of the network interface as string</param>
        public void MacNic(string mac_nic)
        {
            m_mac_nic = mac_nic;
        }
        
        /// <summary>
        /// Gets the port of the connection
        /// </summary>
        /// <returns>port of the connection as int</returns>
        public int Port()
        {
            return m_port;
        }
        
        /// <summary>
        /// Sets the port of the connection
        /// </summary>
        /// <param name="port">port of the connection as int</param>
        public void Port(int port)
        {
            m_port = port;
        }
        
        /// <summary>
        /// Gets the subnet mask of the camera
        /// </summary>
        /// <returns>subnet mask of the camera as string</returns>
        public string Subnet()
        {
            return m_subnet;
        }
        
        /// <summary>
        /// Sets the subnet mask of the camera
        /// </summary>
        /// <param name="subnet">subnet mask of the camera as string</param>
        public void Subnet(string subnet)
        {
            m_subnet = subnet;
        }
        
        /// <summary>
        /// Gets the subnet mask of the network interface
        /// </summary>
        /// <returns>subnet mask of the network interface as string</returns>
        public string SubnetNic()
        {
            return m_subnet_nic;
        }
        
        /// <summary>
        /// Sets the subnet mask of the network interface
        /// </summary>
        /// <param name="subnet">subnet mask of the network interface as string</param>
        public void SubnetNic(string subnet)
        {
            m_subnet_nic = subnet;
        }

        /// <summary>
        /// With disposing false it returns at once. With true it runs Destruct, which holds nothing
        /// to release.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if ((disposing == false)) {
                return;
            }
            this.Destruct();
        }
        
        /// <summary>
        /// Lets ConnectionData dispose this object through an IDisposable cast.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
