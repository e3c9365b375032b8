namespace EVRITRO.DevKit.PowerManagement
{
    using System.Collections.Generic;

    /// <summary>
    /// A subgroup of power settings within a scheme.
    /// </summary>
    public class SettingSubGroup
    {
        public SettingSubGroup()
        {
            this.PowerSettings = new List<PowerSetting>();
        }

        public string Name { get; internal set; }

        public string Description { get; internal set; }

        public List<PowerSetting> PowerSettings { get; private set; }
    }
}
