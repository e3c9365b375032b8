namespace EVRITRO.DevKit.PowerManagement
{
    /// <summary>
    /// One power setting with its AC or DC value.
    /// </summary>
    public class PowerSetting
    {
        public string Name { get; internal set; }

        public string Description { get; internal set; }

        /// <summary>
        /// The value, as text.
        /// </summary>
        public string Value { get; internal set; }
    }
}
