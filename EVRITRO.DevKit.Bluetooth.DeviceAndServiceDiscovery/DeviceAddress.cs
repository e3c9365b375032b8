namespace EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery
{
    /// <summary>
    /// Bluetooth socket address of a remote service: the device's address and the RFCOMM channel
    /// the service is reached on.
    /// </summary>
    public class DeviceAddress
    {
        #region Constructors

        internal DeviceAddress(ulong address, int port)
        {
            this.Address = address;
            this.Port = port;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the remote device's Bluetooth address.
        /// </summary>
        public ulong Address { get; private set; }

        /// <summary>
        /// Gets the RFCOMM channel of the service.
        /// </summary>
        internal int Port { get; private set; }

        #endregion
    }
}
