namespace EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery
{
    /// <summary>
    /// A remote Bluetooth device found in range.
    /// </summary>
    public class Device
    {
        #region Constructors

        internal Device(string name, ulong address)
        {
            this.Name = name;
            this.Address = address;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the device's name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the device's Bluetooth address, which its services are looked up by.
        /// </summary>
        internal ulong Address { get; private set; }

        #endregion
    }
}
