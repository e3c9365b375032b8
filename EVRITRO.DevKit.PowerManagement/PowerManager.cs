namespace EVRITRO.DevKit.PowerManagement
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using StandIn.Power;

    #endregion

    /// <summary>
    /// Locks, shuts down, restarts, logs off and suspends the computer, reads the battery status and
    /// reads and changes the power schemes.
    /// </summary>
    public class PowerManager
    {
        #region Session Methods

        /// <summary>
        /// Locks the work station.
        /// </summary>
        public void LockWorkStation()
        {
            Check(PowerApi.LockWorkStation(), "Lock Work Station");
        }

        /// <summary>
        /// Shuts the computer down at once.
        /// </summary>
        /// <param name="force">True to close applications without asking them.</param>
        public void ShutdownComputer(bool force)
        {
            ExitWindows(PowerApi.EwxShutdown, force, "Shut Down");
        }

        /// <summary>
        /// Shuts the computer down after a delay, showing a message meanwhile.
        /// </summary>
        public void ShutdownComputer(string message, uint seconds, bool force)
        {
            Check(PowerApi.InitiateSystemShutdown(null, message, seconds, force, false), "Shut Down");
        }

        /// <summary>
        /// Restarts the computer at once.
        /// </summary>
        public void RebootComputer(bool force)
        {
            ExitWindows(PowerApi.EwxReboot, force, "Restart");
        }

        /// <summary>
        /// Restarts the computer after a delay, showing a message meanwhile.
        /// </summary>
        public void RebootComputer(string message, uint seconds, bool force)
        {
            Check(PowerApi.InitiateSystemShutdown(null, message, seconds, force, true), "Restart");
        }

        public void LogOffCurrentUser(bool force)
        {
            ExitWindows(PowerApi.EwxLogOff, force, "Log Off");
        }

        public void PowerOffComputer(bool force)
        {
            ExitWindows(PowerApi.EwxPowerOff, force, "Power Off");
        }

        /// <summary>
        /// Hibernates the computer.
        /// </summary>
        /// <exception cref="InvalidOperationException">Hibernation is not available.</exception>
        public void HibernateComputer(bool force)
        {
            if (!PowerApi.IsPwrHibernateAllowed())
            {
                throw new InvalidOperationException("Hibernation is not available on this computer.");
            }

            Check(PowerApi.SetSuspendState(true, force, false), "Hibernate");
        }

        /// <summary>
        /// Suspends the computer.
        /// </summary>
        /// <param name="disableWakeEvent">True to keep wake events from waking the computer.</param>
        public void StandbyComputer(bool force, bool disableWakeEvent)
        {
            Check(PowerApi.SetSuspendState(false, force, disableWakeEvent), "Stand By");
        }

        #endregion

        #region Battery

        public BatteryStatus GetBatteryStatus()
        {
            SystemPowerStatus status;
            Check(PowerApi.GetSystemPowerStatus(out status), "Battery status");

            BatteryFlag flag = (BatteryFlag)status.BatteryFlag;
            bool present = (flag & BatteryFlag.NoSystemBattery) == 0;

            return new BatteryStatus
            {
                BatteryFlag = flag,
                BatteryLifePercent = status.BatteryLifePercent,
                Charging = present && (flag & BatteryFlag.Charging) != 0,
                BatteryPresent = present
            };
        }

        #endregion

        #region Power Schemes

        public string GetActivePowerScheme()
        {
            string scheme;
            Check(PowerApi.PowerGetActiveScheme(out scheme));
            return scheme;
        }

        public List<string> GetAvailablePowerSchemes()
        {
            string[] names;
            Check(PowerApi.PowerEnumerate(null, null, out names));
            return new List<string>(names);
        }

        /// <exception cref="ArgumentNullException">The name is null or empty.</exception>
        /// <exception cref="ArgumentException">There is no scheme of that name.</exception>
        public void SetActivePowerScheme(string name)
        {
            CheckSchemeName(name);
            Check(PowerApi.PowerSetActiveScheme(name));
        }

        /// <exception cref="ArgumentNullException">The name is null or empty.</exception>
        /// <exception cref="ArgumentException">There is no scheme of that name.</exception>
        public void DeletePowerScheme(string name)
        {
            CheckSchemeName(name);
            Check(PowerApi.PowerDeleteScheme(name));
        }

        /// <summary>
        /// Reads a scheme with the values its settings take on AC power.
        /// </summary>
        public PowerScheme ReadPowerSchemeACValue(string name)
        {
            return ReadPowerScheme(name, true);
        }

        /// <summary>
        /// Reads a scheme with the values its settings take on battery (DC) power.
        /// </summary>
        public PowerScheme ReadPowerSchemeDCValue(string name)
        {
            return ReadPowerScheme(name, false);
        }

        #endregion

        #region Private Methods

        private static void ExitWindows(uint flags, bool force, string call)
        {
            Check(PowerApi.ExitWindowsEx(flags | (force ? PowerApi.EwxForce : 0), 0), call);
        }

        private static void Check(bool succeeded, string call)
        {
            if (!succeeded)
            {
                throw new PowerManagerException(call + " failed: " + PowerApi.LastError);
            }
        }

        private static void Check(uint result)
        {
            if (result != PowerApi.ErrorSuccess)
            {
                throw new PowerManagerException(PowerApi.LastError);
            }
        }

        private void CheckSchemeName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            if (!GetAvailablePowerSchemes().Contains(name))
            {
                throw new ArgumentException("There is no power scheme named \"" + name + "\".", "name");
            }
        }

        private PowerScheme ReadPowerScheme(string name, bool ac)
        {
            CheckSchemeName(name);

            PowerScheme scheme = new PowerScheme();
            string text;
            string[] subGroups;
            Check(PowerApi.PowerReadDescription(name, null, null, out text));
            scheme.Description = text;
            Check(PowerApi.PowerEnumerate(name, null, out subGroups));

            foreach (string subGroupName in subGroups)
            {
                SettingSubGroup subGroup = new SettingSubGroup { Name = subGroupName };
                string[] settings;
                Check(PowerApi.PowerReadDescription(name, subGroupName, null, out text));
                subGroup.Description = text;
                Check(PowerApi.PowerEnumerate(name, subGroupName, out settings));

                foreach (string settingName in settings)
                {
                    PowerSetting setting = new PowerSetting { Name = settingName };
                    Check(PowerApi.PowerReadDescription(name, subGroupName, settingName, out text));
                    setting.Description = text;
                    Check(ac ? PowerApi.PowerReadACValue(name, subGroupName, settingName, out text)
                             : PowerApi.PowerReadDCValue(name, subGroupName, settingName, out text));
                    setting.Value = text;
                    subGroup.PowerSettings.Add(setting);
                }

                scheme.SubGroups.Add(subGroup);
            }

            return scheme;
        }

        #endregion
    }
}
