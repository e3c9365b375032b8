namespace EVRITRO.DevKit.PowerManagement
{
    /// <summary>
    /// The battery part of the system power status.
    /// </summary>
    public class BatteryStatus
    {
        /// <summary>
        /// The charge status flags.
        /// </summary>
        public BatteryFlag BatteryFlag { get; internal set; }

        /// <summary>
        /// Remaining charge in percent, 255 when unknown.
        /// </summary>
        public byte BatteryLifePercent { get; internal set; }

        public bool Charging { get; internal set; }

        public bool BatteryPresent { get; internal set; }
    }
}
