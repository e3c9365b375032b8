// Stand-in for Windows MAPI's profile administration (MAPIAdminProfiles / IProfAdmin): the profile
// table (names and the default profile) and each profile's message store, all kept in the folder
// that the environment variable STANDIN_MAPI names. The table is the file profiles.txt there, one
// profile name a line, the default profile's line starting with '*'; each profile's message store
// is the subfolder named after the profile.
using System;
using System.Collections.Generic;
using System.IO;

namespace StandIn.Mapi
{
    /// <summary>
    /// A refusal by MAPI (what the Windows API reports as a failing HRESULT).
    /// </summary>
    public class MapiException : Exception
    {
        public MapiException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The profile table and the profile administration calls.
    /// </summary>
    public static class ProfileAdmin
    {
        /// <summary>
        /// The store folder that STANDIN_MAPI names.
        /// </summary>
        internal static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("STANDIN_MAPI");
                if (String.IsNullOrEmpty(root))
                {
                    throw new MapiException("MAPI is not available: STANDIN_MAPI does not name a store folder.");
                }
                Directory.CreateDirectory(root);
                return root;
            }
        }

        private static string TableFile
        {
            get { return Path.Combine(Root, "profiles.txt"); }
        }

        /// <summary>
        /// The folder holding the message store of the profile.
        /// </summary>
        internal static string StorePath(string profileName)
        {
            if (profileName == "." || profileName == ".." || profileName.IndexOf('\\') >= 0
                || profileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                throw new MapiException("MAPI_E_INVALID_PARAMETER: the profile name '" + profileName + "' is not a plain folder name.");
            }
            return Path.Combine(Root, profileName);
        }

        private static List<string> ReadTable()
        {
            List<string> rows = new List<string>();
            if (File.Exists(TableFile))
            {
                foreach (string line in File.ReadAllLines(TableFile))
                {
                    if (line.Trim().Length != 0)
                    {
                        rows.Add(line);
                    }
                }
            }
            return rows;
        }

        private static string NameOf(string row)
        {
            return row.StartsWith("*") ? row.Substring(1) : row;
        }

        private static int Find(List<string> rows, string profileName)
        {
            return rows.FindIndex(row => NameOf(row) == profileName);
        }

        /// <summary>
        /// Gives the row of an existing profile, refusing an unknown name.
        /// </summary>
        private static int FindExisting(List<string> rows, string profileName)
        {
            int index = Find(rows, profileName);
            if (index < 0)
            {
                throw new MapiException("MAPI_E_NOT_FOUND: the profile '" + profileName + "' does not exist.");
            }
            return index;
        }

        private static void RefuseExisting(List<string> rows, string profileName)
        {
            if (Find(rows, profileName) >= 0)
            {
                throw new MapiException("MAPI_E_NO_ACCESS: a profile named '" + profileName + "' already exists.");
            }
        }

        internal static bool Exists(string profileName)
        {
            return Find(ReadTable(), profileName) >= 0;
        }

        /// <summary>
        /// The names of all profiles, in table order.
        /// </summary>
        public static List<string> GetProfileTable()
        {
            return ReadTable().ConvertAll(NameOf);
        }

        /// <summary>
        /// The name of the default profile, null when the table marks none.
        /// </summary>
        public static string GetDefaultProfile()
        {
            string row = ReadTable().Find(r => r.StartsWith("*"));
            return row == null ? null : NameOf(row);
        }

        public static void CreateProfile(string profileName)
        {
            List<string> rows = ReadTable();
            RefuseExisting(rows, profileName);
            Directory.CreateDirectory(StorePath(profileName));
            rows.Add(profileName);
            File.WriteAllLines(TableFile, rows);
        }

        /// <summary>
        /// Adds a profile with a copy of the old profile's message store.
        /// </summary>
        public static void CopyProfile(string oldProfileName, string newProfileName)
        {
            List<string> rows = ReadTable();
            FindExisting(rows, oldProfileName);
            RefuseExisting(rows, newProfileName);
            CopyFolder(StorePath(oldProfileName), StorePath(newProfileName));
            rows.Add(newProfileName);
            File.WriteAllLines(TableFile, rows);
        }

        public static void RenameProfile(string oldProfileName, string newProfileName)
        {
            List<string> rows = ReadTable();
            int index = FindExisting(rows, oldProfileName);
            RefuseExisting(rows, newProfileName);
            if (Directory.Exists(StorePath(oldProfileName)))
            {
                Directory.Move(StorePath(oldProfileName), StorePath(newProfileName));
            }
            rows[index] = (rows[index].StartsWith("*") ? "*" : "") + newProfileName;
            File.WriteAllLines(TableFile, rows);
        }

        /// <summary>
        /// Removes the profile and its message store.
        /// </summary>
        public static void DeleteProfile(string profileName)
        {
            List<string> rows = ReadTable();
            rows.RemoveAt(FindExisting(rows, profileName));
            if (Directory.Exists(StorePath(profileName)))
            {
                Directory.Delete(StorePath(profileName), true);
            }
            File.WriteAllLines(TableFile, rows);
        }

        public static void SetDefaultProfile(string profileName)
        {
            List<string> rows = ReadTable();
            int index = FindExisting(rows, profileName);
            rows = rows.ConvertAll(NameOf);
            rows[index] = "*" + profileName;
            File.WriteAllLines(TableFile, rows);
        }

        private static void CopyFolder(string source, string target)
        {
            Directory.CreateDirectory(target);
            if (!Directory.Exists(source))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            }
            foreach (string folder in Directory.GetDirectories(source))
            {
                CopyFolder(folder, Path.Combine(target, Path.GetFileName(folder)));
            }
        }
    }
}
