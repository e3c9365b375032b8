namespace EVRITRO.DevKit.PowerManagement
{
    using System.Collections.Generic;

    /// <summary>
    /// A power scheme with the AC or the DC values of its settings.
    /// </summary>
    public class PowerScheme
    {
        public PowerScheme()
        {
            this.SubGroups = new List<SettingSubGroup>();
        }

        public string Description { get; internal set; }

        public List<SettingSubGroup> SubGroups { get; private set; }
    }
}
