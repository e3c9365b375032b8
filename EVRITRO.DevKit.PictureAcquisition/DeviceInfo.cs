namespace EVRITRO.DevKit.PictureAcquisition
{
    /// <summary>
    /// A photo device as the selection dialog returns it.
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// The id that the manager's device methods take.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The name the device shows.
        /// </summary>
        public string FriendlyName { get; set; }

        /// <summary>
        /// The kind of device.
        /// </summary>
        public DeviceFlag Type { get; set; }
    }
}
