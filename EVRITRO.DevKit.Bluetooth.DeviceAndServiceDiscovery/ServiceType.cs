namespace EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery
{
    /// <summary>
    /// Bluetooth service types that services can be discovered by. Each value is the short
    /// (16-bit) Bluetooth service class id of its type.
    /// </summary>
    public enum ServiceType
    {
        /// <summary>
        /// Serial Port Profile (service class 0x1101).
        /// </summary>
        SerialPortProfile = 0x1101,

        /// <summary>
        /// OBEX Object Push Profile (service class 0x1105).
        /// </summary>
        OBEXObjectPush = 0x1105,

        /// <summary>
        /// OBEX File Transfer Profile (service class 0x1106).
        /// </summary>
        OBEXFileTransfer = 0x1106
    }
}
