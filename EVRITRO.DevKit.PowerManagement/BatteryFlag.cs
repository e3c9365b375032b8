namespace EVRITRO.DevKit.PowerManagement
{
    using System;

    /// <summary>
    /// The battery charge status flags of the system power status.
    /// </summary>
    [Flags]
    public enum BatteryFlag : byte
    {
        /// <summary>Between 33 and 66 percent, not charging.</summary>
        Medium = 0,

        /// <summary>More than 66 percent.</summary>
        High = 1,

        /// <summary>Less than 33 percent.</summary>
        Low = 2,

        /// <summary>Less than 5 percent.</summary>
        Critical = 4,

        Charging = 8,

        NoSystemBattery = 128,

        Unknown = 255
    }
}
