// Stand-in for what Windows gives EVRITRO.DevKit.PowerManagement: the session and shutdown calls
// (LockWorkStation, ExitWindowsEx, InitiateSystemShutdown, SetSuspendState, IsPwrHibernateAllowed),
// the battery status (GetSystemPowerStatus) and the power scheme calls (PowerGetActiveScheme,
// PowerEnumerate, PowerSetActiveScheme, PowerDeleteScheme, PowerReadDescription, PowerReadACValue,
// PowerReadDCValue). Its state lives in the folder that STANDIN_POWER names:
//   calls.log      the session calls, which are recorded (and printed) instead of carried out;
//   schemes.txt    the power schemes, their subgroups and settings, the active scheme and whether
//                  hibernation is available (format described at the top of the shipped file);
//   power_supply/  optional, a battery folder in the form of Linux's /sys/class/power_supply; the
//                  machine's own /sys/class/power_supply is read when the state folder holds none.
namespace StandIn.Power
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// The battery part of the system power status.
    /// </summary>
    public struct SystemPowerStatus
    {
        /// <summary>1 high, 2 low, 4 critical, 8 charging, 128 no system battery, 255 unknown.</summary>
        public byte BatteryFlag;

        /// <summary>Remaining charge in percent, 255 when unknown.</summary>
        public byte BatteryLifePercent;
    }

    /// <summary>
    /// The power and session calls, in the shape of their Windows counterparts: session calls return
    /// false and scheme calls a non-zero error code on failure, with the reason in <see cref="LastError"/>.
    /// </summary>
    public static class PowerApi
    {
        #region Constants

        public const uint ErrorSuccess = 0;
        public const uint ErrorFileNotFound = 2;
        public const uint ErrorAccessDenied = 5;
        public const uint ErrorInvalidData = 13;

        public const uint EwxLogOff = 0x00;
        public const uint EwxShutdown = 0x01;
        public const uint EwxReboot = 0x02;
        public const uint EwxForce = 0x04;
        public const uint EwxPowerOff = 0x08;

        private const string Setting = "STANDIN_POWER";
        private const string SchemeFile = "schemes.txt";

        #endregion

        /// <summary>
        /// Why the last failed call failed.
        /// </summary>
        public static string LastError { get; private set; }

        #region Session calls

        /// <summary>
        /// Windows locks the session here. The stub only appends a line to calls.log and prints it.
        /// It returns true, or false when STANDIN_POWER is unset or the log cannot be written.
        /// </summary>
        public static bool LockWorkStation()
        {
            return Record("Lock");
        }

        /// <summary>
        /// Windows starts the logoff or shutdown, and for shutdown or reboot it requires the
        /// shutdown privilege. The stub checks no privilege, ignores reason and only records the
        /// action.
        /// </summary>
        public static bool ExitWindowsEx(uint flags, uint reason)
        {
            string what = (flags & EwxPowerOff) != 0 ? "PowerOff"
                : (flags & EwxReboot) != 0 ? "Reboot"
                : (flags & EwxShutdown) != 0 ? "Shutdown" : "LogOff";
            return Record(what + " force=" + ((flags & EwxForce) != 0));
        }

        /// <summary>
        /// Windows can shut down the machine named by machineName once the timeout passes. The stub
        /// ignores machineName, checks no privilege and records the request at once.
        /// </summary>
        public static bool InitiateSystemShutdown(string machineName, string message, uint timeout,
            bool forceAppsClosed, bool rebootAfterShutdown)
        {
            return Record((rebootAfterShutdown ? "Reboot" : "Shutdown") + " force=" + forceAppsClosed
                + " delay=" + timeout + " message=\"" + (message ?? string.Empty).Replace("\r", string.Empty).Replace("\n", "\\n") + "\"");
        }

        /// <summary>
        /// Windows suspends or hibernates the computer. The stub only records the request.
        /// </summary>
        public static bool SetSuspendState(bool hibernate, bool forceCritical, bool disableWakeEvent)
        {
            return Record((hibernate ? "Hibernate" : "Standby") + " force=" + forceCritical
                + " disableWakeEvent=" + disableWakeEvent);
        }

        /// <summary>
        /// The stub reads the first hibernate line of schemes.txt and gives true only when its
        /// second field is on. It gives false when that line or the file is missing.
        /// </summary>
        public static bool IsPwrHibernateAllowed()
        {
            try
            {
                foreach (string[] fields in Lines(ReadSchemes()))
                {
                    if (fields[0] == "hibernate")
                    {
                        return fields.Length > 1 && fields[1] == "on";
                    }
                }

                return false;
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException)
            {
                LastError = e.Message;
                return false;
            }
        }

        #endregion

        #region Battery

        /// <summary>
        /// Windows also fills fields such as the AC line status and the battery time left. The stub
        /// reports only the first usable battery under the state folder's power_supply, or else
        /// under /sys/class/power_supply. With none, it gives true with flag 128 and 255 percent.
        /// </summary>
        public static bool GetSystemPowerStatus(out SystemPowerStatus status)
        {
            status = new SystemPowerStatus { BatteryFlag = 128, BatteryLifePercent = 255 };

            try
            {
                string state = Environment.GetEnvironmentVariable(Setting);
                string folder = string.IsNullOrEmpty(state) ? null : Path.Combine(state, "power_supply");

                if (folder == null || !Directory.Exists(folder))
                {
                    folder = "/sys/class/power_supply";
                }

                if (!Directory.Exists(folder))
                {
                    return true;
                }

                string[] supplies = Directory.GetDirectories(folder);
                Array.Sort(supplies, StringComparer.Ordinal);

                foreach (string supply in supplies)
                {
                    string type = ReadValue(supply, "type");
                    string capacity = ReadValue(supply, "capacity");

                    if ((type != null && type != "Battery") || capacity == null || ReadValue(supply, "present") == "0")
                    {
                        continue;
                    }

                    int percent = Math.Max(0, Math.Min(100, int.Parse(capacity)));
                    byte flag = (byte)(percent > 66 ? 1 : percent < 5 ? 4 : percent < 33 ? 2 : 0);

                    if (ReadValue(supply, "status") == "Charging")
                    {
                        flag |= 8;
                    }

                    status.BatteryFlag = flag;
                    status.BatteryLifePercent = (byte)percent;
                    return true;
                }

                return true;
            }
            catch (Exception e) when (e is IOException || e is FormatException || e is UnauthorizedAccessException)
            {
                LastError = e.Message;
                return false;
            }
        }

        #endregion

        #region Power schemes

        /// <summary>
        /// Windows identifies schemes by GUID and takes a root power key. The stub uses the scheme
        /// names in schemes.txt and takes no key.
        /// </summary>
        public static uint PowerGetActiveScheme(out string scheme)
        {
            string found = null;
            uint result = Read(lines =>
            {
                foreach (string[] fields in Lines(lines))
                {
                    if (fields[0] == "active")
                    {
                        found = Field(fields, 1);
                        return ErrorSuccess;
                    }
                }

                return Fail(ErrorFileNotFound, "No active power scheme is set.");
            });

            scheme = found;
            return result;
        }

        /// <summary>
        /// Lists the schemes (scheme null), the subgroups of a scheme (subGroup null) or the settings
        /// of a subgroup.
        /// </summary>
        public static uint PowerEnumerate(string scheme, string subGroup, out string[] names)
        {
            List<string> found = new List<string>();
            uint result = Read(lines =>
            {
                if (scheme != null && Find(lines, scheme, subGroup, null) == null)
                {
                    return Fail(ErrorFileNotFound, "Not found: " + scheme + (subGroup == null ? string.Empty : " / " + subGroup));
                }

                // Windows enumerates one item per call, by index and access flags, and ends with
                // ERROR_NO_MORE_ITEMS. The stub picks the kind from which arguments are null and
                // returns every name at once.
                string kind = scheme == null ? "scheme" : subGroup == null ? "subgroup" : "setting";

                foreach (Entry entry in Entries(lines))
                {
                    if (entry.Kind == kind && (scheme == null || entry.Scheme == scheme) && (subGroup == null || entry.SubGroup == subGroup))
                    {
                        found.Add(entry.Fields[1]);
                    }
                }

                return ErrorSuccess;
            });

            names = found.ToArray();
            return result;
        }

        public static uint PowerReadDescription(string scheme, string subGroup, string setting, out string description)
        {
            return ReadField(scheme, subGroup, setting, 2, out description);
        }

        /// <summary>
        /// Windows returns the value as typed data. The stub returns a field of the setting line as
        /// text, and an empty string with success when the line is too short.
        /// </summary>
        public static uint PowerReadACValue(string scheme, string subGroup, string setting, out string value)
        {
            return ReadField(scheme, subGroup, setting, 3, out value);
        }

        public static uint PowerReadDCValue(string scheme, string subGroup, string setting, out string value)
        {
            return ReadField(scheme, subGroup, setting, 4, out value);
        }

        public static uint PowerSetActiveScheme(string scheme)
        {
            return Write(lines =>
            {
                if (Find(lines.ToArray(), scheme, null, null) == null)
                {
                    return Fail(ErrorFileNotFound, "No such power scheme: " + scheme);
                }

                int index = lines.FindIndex(line => Split(line)[0] == "active");
                if (index < 0)
                {
                    lines.Insert(0, "active | " + scheme);
                }
                else
                {
                    lines[index] = "active | " + scheme;
                }

                return ErrorSuccess;
            });
        }

        public static uint PowerDeleteScheme(string scheme)
        {
            return Write(lines =>
            {
                string active;
                if (PowerGetActiveScheme(out active) == ErrorSuccess && active == scheme)
                {
                    return Fail(ErrorAccessDenied, "The active power scheme cannot be deleted.");
                }

                int start = -1;
                foreach (Entry entry in Entries(lines.ToArray()))
                {
                    if (start < 0 && entry.Kind == "scheme" && entry.Scheme == scheme)
                    {
                        start = entry.Line;
                    }
                    else if (start >= 0 && entry.Kind == "scheme")
                    {
                        lines.RemoveRange(start, entry.Line - start);
                        return ErrorSuccess;
                    }
                }

                if (start < 0)
                {
                    return Fail(ErrorFileNotFound, "No such power scheme: " + scheme);
                }

                lines.RemoveRange(start, lines.Count - start);
                return ErrorSuccess;
            });
        }

        #endregion

        #region Helpers

        private struct Entry
        {
            public string Kind;
            public string[] Fields;
            public string Scheme;
            public string SubGroup;
            public int Line;
        }

        private static string StateFolder()
        {
            string state = Environment.GetEnvironmentVariable(Setting);
            if (string.IsNullOrEmpty(state))
            {
                throw new IOException(Setting + " is not set: it names the power stand-in's state folder.");
            }

            return state;
        }

        private static bool Record(string call)
        {
            try
            {
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + call;
                File.AppendAllText(Path.Combine(StateFolder(), "calls.log"), line + Environment.NewLine);
                Console.WriteLine("power stand-in: " + line);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                LastError = e.Message;
                return false;
            }
        }

        private static string ReadValue(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }

        private static string[] ReadSchemes()
        {
            return File.ReadAllLines(Path.Combine(StateFolder(), SchemeFile));
        }

        private static uint Read(Func<string[], uint> action)
        {
            try
            {
                return action(ReadSchemes());
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException)
            {
                return Fail(ErrorInvalidData, e.Message);
            }
        }

        private static uint Write(Func<List<string>, uint> action)
        {
            return Read(read =>
            {
                List<string> lines = new List<string>(read);
                uint result = action(lines);
                if (result == ErrorSuccess)
                {
                    File.WriteAllLines(Path.Combine(StateFolder(), SchemeFile), lines);
                }

                return result;
            });
        }

        private static uint ReadField(string scheme, string subGroup, string setting, int index, out string value)
        {
            string found = null;
            uint result = Read(lines =>
            {
                string[] fields = Find(lines, scheme, subGroup, setting);
                if (fields == null)
                {
                    return Fail(ErrorFileNotFound, "Not found: " + string.Join(" / ", new[] { scheme, subGroup, setting }).TrimEnd(' ', '/'));
                }

                found = Field(fields, index);
                return ErrorSuccess;
            });

            value = found;
            return result;
        }

        private static uint Fail(uint code, string message)
        {
            LastError = message;
            return code;
        }

        private static string[] Split(string line)
        {
            string[] fields = line.Split('|');
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i] = fields[i].Trim();
            }

            return fields;
        }

        private static string Field(string[] fields, int index)
        {
            return index < fields.Length ? fields[index] : string.Empty;
        }

        /// <summary>
        /// The split lines that are not blank or comments.
        /// </summary>
        private static IEnumerable<string[]> Lines(string[] lines)
        {
            foreach (string line in lines)
            {
                if (line.Trim().Length > 0 && !line.TrimStart().StartsWith("#", StringComparison.Ordinal))
                {
                    yield return Split(line);
                }
            }
        }

        /// <summary>
        /// The scheme, subgroup and setting lines, each with the scheme and subgroup it belongs to.
        /// </summary>
        private static IEnumerable<Entry> Entries(string[] lines)
        {
            string scheme = null;
            string subGroup = null;

            for (int i = 0; i < lines.Length; i++)
            {
                string[] fields = Split(lines[i]);
                string kind = fields[0];

                if (kind != "scheme" && kind != "subgroup" && kind != "setting")
                {
                    continue;
                }

                if (fields.Length < 2 || fields[1].Length == 0 || (kind != "scheme" && scheme == null) || (kind == "setting" && subGroup == null))
                {
                    throw new InvalidDataException(SchemeFile + " line " + (i + 1) + ": misplaced or unnamed " + kind + ".");
                }

                if (kind == "scheme")
                {
                    scheme = fields[1];
                    subGroup = null;
                }
                else if (kind == "subgroup")
                {
                    subGroup = fields[1];
                }

                yield return new Entry { Kind = kind, Fields = fields, Scheme = scheme, SubGroup = subGroup, Line = i };
            }
        }

        private static string[] Find(string[] lines, string scheme, string subGroup, string setting)
        {
            string kind = setting != null ? "setting" : subGroup != null ? "subgroup" : "scheme";
            string name = setting ?? subGroup ?? scheme;

            foreach (Entry entry in Entries(lines))
            {
                if (entry.Kind == kind && entry.Fields[1] == name && entry.Scheme == scheme && (subGroup == null || entry.SubGroup == subGroup))
                {
                    return entry.Fields;
                }
            }

            return null;
        }

        #endregion
    }
}
