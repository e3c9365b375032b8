namespace EVRITRO.DevKit.PictureAcquisition
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>
    /// Kinds of photo devices; combine them to choose which devices the selection dialog lists.
    /// </summary>
    [Flags]
    public enum DeviceFlag
    {
        WIADigitalCamera = 0x01,
        WIAScanner = 0x02,
        ImageDevice = 0x04,
        CardRecorder = 0x08,
        WPD = 0x10,
        DigitalVideoCamera = 0x20,
        OfflineDevice = 0x40
    }
}
