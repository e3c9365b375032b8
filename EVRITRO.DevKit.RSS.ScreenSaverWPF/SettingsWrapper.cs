using EVRITRO.DevKit.RSS.ScreenSaverWPF.Properties;
using System;

namespace EVRITRO.DevKit.RSS.ScreenSaverWPF
{
    //This class allows you to access your
    //application settings with strong type support
    internal sealed class SettingsWrapper
    {
        /// <summary>
        /// A single shared settings instance; every setter saves straight away.
        /// </summary>
        private static Settings _settings;

        static SettingsWrapper()
        {
            _settings = new Settings();
        }

        private SettingsWrapper() { }

        /// <summary>
        /// Pause between two fades of the screen saver.
        /// </summary>
        public static int FadePauseInterval
        {
            get
            {
                return _settings.FadePauseInterval;
            }

            set
            {
                _settings.FadePauseInterval = value;
                _settings.Save();
            }
        }
    }
}
