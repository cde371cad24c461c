using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Velsalor.Project
{
    /// <summary>
    /// Synchronizes different devices within a defined group. One device is the master, all others are slaves. All devices are started together using the same T0.
    /// </summary>
    /// <seealso cref="SyncDevice"/>
    /// <seealso cref="SyncGroup"/>
    /// <remarks>
    /// Supported by
    /// Velsalor CLx-CL3 series.
    /// </remarks>
    public class SyncDevice: IDisposable
    {
        /// <summary>
        /// Copies only the fields. The serial string reference is shared, which is harmless because
        /// strings are immutable.
        /// </summary>
        public SyncDevice(SyncDevice rhs)
        {
            m_master = rhs.m_master;
            m_serial = rhs.m_serial;
            m_type = rhs.m_type;
        }


        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="master"> The device is either the master <c>(true)</c> or a slave <c>(false)</c>.</param>
        /// <param name="type"> The device type.</param>
        /// <param name="serial"> The device serial number.</param>
        public SyncDevice( SyncDeviceType type, string serial, Boolean master)
        {
            m_serial = serial;
		    m_type = type;
            m_master = master;
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        public SyncDevice()
        {
            m_serial = "";
            m_type = SyncDeviceType.Camera;
            m_master = false;
        }


        /// <summary>
        /// The assignment operator.
        /// </summary>
        /// <param name="other"> The right hand side parameter.</param>
        public SyncDevice op_Assign(SyncDevice other)
        {


            m_master = other.m_master;
            m_serial = other.m_serial;
            m_type = other.m_type;

            return this;
        }

        /// <summary>
        /// The device is either the master or a slave. 
        /// </summary>
        /// <param name="master"> The device is either the master <c>(true)</c> or a slave <c>(false)</c>.</param>
        public void Master(Boolean master)
        {
            m_master = master;
        }

        /// <summary>
        /// Gets the master.
        /// </summary>
        /// <returns> Is the device the master.</returns>		
        public Boolean Master()
        {
            return m_master;
        }

        /// <summary>
        /// Gets the serial number of the device. 
        /// </summary>
        /// <returns> The device serial number.</returns>
        public String Serial()
        {
            return m_serial;
        }

        /// <summary>
        /// Sets the serial number of the device.
        /// </summary>
        /// <param name="serial"> The device serial number.</param>
        public void Serial(String serial)
        {
            m_serial = serial;
        }

        /// <summary>
        /// Gets the device type.
        /// </summary>
        /// <returns> The device type.</returns>
        public SyncDeviceType Type()
        {
            return m_type;
        }

        /// <summary>
        /// Sets the device type.
        /// </summary>
        /// <param name="type"></param>
        public void Type(SyncDeviceType type)
        {
            m_type = type;
        }	

	    private string m_serial;
	    private SyncDeviceType m_type;
	    private Boolean m_master;
  


    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        DisposeManaged();
      }
    }

    public void Dispose()
    {
      Dispose(true);
	    GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Holds no resources. Dispose exists so that SyncGroup can dispose its devices uniformly.
    /// </summary>
    private void DisposeManaged()
    {
    }



    }

        /// <summary>
        /// A group of synchronized and pairing devices.
        /// </summary>
        /// <seealso cref="SyncDevice"/>
        /// <seealso cref="SyncGroup"/>
        /// <remarks>
        /// Supported by
        /// Velsalor CLx-CL3 series.
        /// </remarks>
        public class SyncGroup : IDisposable
        {
            private String m_name;
            private List<SyncDevice> m_devices;

            /// <summary>
            /// Each device is copied into a new SyncDevice, so changing the master flag in one
            /// group does not affect the other. If rhs has no list, m_devices stays null, and the
            /// members that check for null handle that case.
            /// </summary>
            public SyncGroup( SyncGroup rhs)
            {
                m_name = rhs.m_name;

                ///// devices needs explitic duplication:
                if (rhs.m_devices != null)
                {
                    if (m_devices == null)
                        m_devices = new List<SyncDevice>();

		            for (int i = 0; i < rhs.m_devices.Count; i++)
			        {
				        SyncDevice device = rhs.m_devices[i];
				        m_devices.Add(new SyncDevice( device.Type(), device.Serial(), device.Master()));
			        }
                }
            }

            /// <summary>
            /// The Constructor. 
            /// </summary>
            /// <param name="name"> The synchronization group name.</param>
            public SyncGroup( String name)
            {
                m_name = name;
                m_devices = null;
                m_devices = new List<SyncDevice>();
            }

	
		    public SyncGroup()
		    {
                m_name = "";
                m_devices = null;
                m_devices = new List<SyncDevice>();
		    }


            /// <summary>
            /// Removes and disposes devices from last to first, so each index stays valid after
            /// RemoveAt. Afterwards the list is null, and Add is the only member that recreates it.
            /// </summary>
            private void DisposeDevices()
            {
                List<SyncDevice> devices = m_devices;
                if (devices != null)
                {
                    int num = devices.Count - 1;
                    if (num >= 0)
                    {
                        do
                        {
                            SyncDevice item = m_devices[num];
                            m_devices.RemoveAt(num);
                            if (item != null)
                            {
                                ((IDisposable)item).Dispose();
                            }
                            num--;
                        }
                        while (num >= 0);
                    }
                    IDisposable disposable = m_devices as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    m_devices = null;
                }

            }

            /// <summary>
            /// Replaces the existing devices with copies of the other group's devices. This also
            /// works on a disposed group, where the list is null.
            /// </summary>
            public SyncGroup op_Assign(SyncGroup other)
            {

                m_name = other.m_name;

                List<SyncDevice> devices = other.m_devices;
                List<SyncDevice> copies = new List<SyncDevice>();
                if (devices != null)
                {
                    for (int i = 0; i < devices.Count; i++)
                    {
                        SyncDevice device = (SyncDevice)other.m_devices[i];
                        copies.Add(new SyncDevice(device.Type(), device.Serial(), device.Master()));
                    }
                }
                m_devices = copies;
                return (SyncGroup)this;
            }

            /// <summary>
            /// Gets the name of the synchronization group. 
            /// </summary>
            /// <returns> The synchronization group name.</returns>
            public String Name()
            {
                return (m_name);
            }

            /// <summary>
            /// Sets the name of the synchronization group. 
            /// </summary>
            /// <param name="name"> The synchronization group name.</param>
            public void Name(String name)
            {
                m_name = name;
            }

            /// <summary>
            /// Adds a new device to the group. 
            /// </summary>
            /// <param name="device"> The device to add to the group.</param>
            public void Add( SyncDevice device)
            {
                if (m_devices == null)
                    m_devices = new List<SyncDevice>();

                List<SyncDevice> devices = m_devices;
                if (devices != null)
                {
                    devices.Add(device);
                }
            }

            /// <summary>
            /// Removes a device by its serial number from the group. 
            /// </summary>
            /// <param name="serial"> The serial number of the device.</param>
            public void Remove(String serial)
            {
                // A null serial is ignored. An unknown serial leads to Remove(null), which removes
                // nothing unless the list holds a null entry.
                if (serial as String != null)
                {
                    SyncDevice device = Device(serial);
                    List<SyncDevice> devices = m_devices;
                    if (devices != null)
                    {
                        devices.Remove(device);
                    }
                }
            }

            /// <summary>
            /// Removes a device from the group. 
            /// </summary>
            /// <param name="device"> The device to remove.</param>
            public void Remove( SyncDevice device)
            {
                List<SyncDevice> devices = m_devices;
                if (devices != null)
                {
                    devices.Remove(device);
                }
            }

            /// <summary>
            /// Gets the number of the devices in the group.
            /// </summary>
            /// <returns> The number of the devices.</returns>
            public int Count()
            {
                int result = 0;

                List<SyncDevice> devices = m_devices;
                if (devices != null)
                {
                    result = devices.Count;
                }
                return (result);
            }

            /// <summary>
            /// Gets all devices of the group.
            /// </summary>
            /// <returns> The list of all devices.</returns>
            public List<SyncDevice> Devices()
            {
                // Returns the internal list itself, not a copy, so changes made by the caller
                // affect the group. After Dispose the result is null.
                return (m_devices);
            }

            /// <summary>
            /// Gets the device of the group by its serial number.
            /// </summary>
            /// <returns> The device, or <c>null</c> if not found.</returns>
            public SyncDevice Device(String serial)
            {
                SyncDevice result = null;

                List<SyncDevice> devices = m_devices;
                if (devices != null)
                {
                    for (int i = 0; i < devices.Count; i++)
                    {
                        // The comparison is culture-sensitive and uses the first match only, so
                        // duplicate serials hide later entries. A device whose Serial is null
                        // throws here.
                        if (m_devices[i].Serial().CompareTo(serial) == 0)
                        {
                            result = m_devices[i];

                            break;
                        }
                    }
                }
                return (result);
            }

            /// <summary>
            /// Gets the device of the group by its index.
            /// </summary>
            /// <returns> The device, or <c>null</c> if the index is too large.</returns>
            public SyncDevice Device(int index)
            {
                SyncDevice result = null;

                List<SyncDevice> devices = m_devices;
                // A negative index is not checked and makes the indexer throw
                // ArgumentOutOfRangeException.
                if (devices != null && index < devices.Count)
                {
                    result = m_devices[index];
                }

                return (result);
            }

            /// <summary>
            /// Sets the device to master mode.
            /// </summary>
            /// <param name="serial"> The serial number of the device.</param>
            public void SetMaster(String serial)
            {
                List<SyncDevice> devices = m_devices;
                if (devices != null)
                {
                    // Every device in the group is rewritten, so at most one device keeps the
                    // master flag. An unknown serial leaves the group with no master at all.
                    for (int i = 0; i < devices.Count; i++)
                    {
                        SyncDevice device = m_devices[i];
                        device.Master((device.Serial().CompareTo(serial) == 0));
                    }
                }

            }

            /// <summary>
            /// Sets the device to slave mode. 
            /// </summary>
            /// <param name="serial"> The serial number of the device.</param>
            public void SetSlave(String serial)
            {
                // Clears the flag only on the first matching device, and it does not choose a new
                // master.
                List<SyncDevice> devices = m_devices;
                if (devices != null)
                {
                    for (int i = 0; i < devices.Count; i++)
                    {
                        SyncDevice device = m_devices[i];
                        if (device.Serial().CompareTo(serial) == 0)
                        {
                            device.Master(false);
                            break;
                        }
                    }
                }
            }			
	    



        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        if (disposing)
        {
            DisposeDevices();
        }
      }

      public void Dispose()
      {
        Dispose(true);
	      GC.SuppressFinalize(this);
      }



        }
        }
