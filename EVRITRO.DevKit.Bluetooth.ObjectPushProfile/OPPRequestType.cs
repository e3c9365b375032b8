namespace EVRITRO.DevKit.Bluetooth.ObjectPushProfile
{
    /// <summary>
    /// Type of a request executed by the client asynchronously.
    /// </summary>
    internal enum OPPRequestType
    {
    }
}
