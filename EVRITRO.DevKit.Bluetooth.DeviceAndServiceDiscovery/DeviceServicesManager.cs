namespace EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using StandIn.Bluetooth;

    /// <summary>
    /// Discovers the Bluetooth devices in range and the services they offer.
    /// </summary>
    public class DeviceServicesManager : Component
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceServicesManager"/> class.
        /// </summary>
        public DeviceServicesManager()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Discovers all the devices in range.
        /// </summary>
        /// <returns>The devices found; empty when none is in range.</returns>
        public List<Device> DiscoverAllDevices()
        {
            List<Device> devices = new List<Device>();
            foreach (DeviceRecord record in BluetoothRadio.FindDevices())
            {
                devices.Add(new Device(record.Name, record.Address));
            }
            return devices;
        }

        /// <summary>
        /// Discovers all the services of a device.
        /// </summary>
        /// <param name="device">A device found by <see cref="DiscoverAllDevices"/>.</param>
        /// <returns>The services found.</returns>
        public List<RemoteService> DiscoverAllServices(Device device)
        {
            return DiscoverServices(device, null);
        }

        /// <summary>
        /// Discovers the services of one type on a device.
        /// </summary>
        /// <param name="device">A device found by <see cref="DiscoverAllDevices"/>.</param>
        /// <param name="serviceType">The type of the services to find.</param>
        /// <returns>The services of that type.</returns>
        public List<RemoteService> DiscoverServicesByType(Device device, ServiceType serviceType)
        {
            // A short service class id stands for the full id built on the Bluetooth base UUID
            // 0000xxxx-0000-1000-8000-00805F9B34FB.
            return DiscoverServices(device, new Guid((int)serviceType, 0x0000, 0x1000, 0x80, 0x00, 0x00, 0x80, 0x5F, 0x9B, 0x34, 0xFB));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Looks up a device's service records, keeping those of the given service class (all
        /// when null).
        /// </summary>
        private static List<RemoteService> DiscoverServices(Device device, Guid? serviceClassId)
        {
            List<RemoteService> services = new List<RemoteService>();
            foreach (ServiceRecord record in BluetoothRadio.LookupServices(device.Address))
            {
                if (serviceClassId == null || record.ServiceClassId == serviceClassId.Value)
                {
                    services.Add(new RemoteService(record.Name, record.Description,
                                                   new DeviceAddress(device.Address, record.Port)));
                }
            }
            return services;
        }

        #endregion
    }
}
