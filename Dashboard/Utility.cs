/*
 * Launches external programs for the pages: a sample solution in an installed IDE, a file or
 * folder under the user's Personal folder, or a URL. LaunchExpress reads the InstallDir value from
 * the registry to find the executable, preferring the language's express edition and falling back
 * to the full IDE. Every method catches all exceptions and returns nothing, so callers never learn
 * whether a launch happened.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;

namespace Dashboard
{
    class Utility
    {
        const string VB_EXPRESS_EXE = "vbexpress.exe";
        const string VCS_EXPRESS_EXE = "vcsexpress.exe";
        const string VS_EXE = "devenv.exe";
        
        /// <summary>
        /// Always asks for the express executable first.
        /// </summary>
        public static void LaunchExpress(VSVersion version, string solution)
        {
            try
            {
                LaunchExpress(version, solution, true);
            }
            catch { }
        }

        public static void LaunchExpress(VSVersion version, string solution, bool useExpress)
        {
            try
            {
                RegistryKey key;
                // Only CSharp selects the C# key; any other VSVersion value, not just VB, takes
                // the VB key.
                if (version == VSVersion.CSharp)
                {
                    key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\VCSExpress\9.0", false);
                }
                else
                {
                    key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\VBExpress\9.0", false);
                }

                // Example: for CSharp with no VCSExpress key, the VisualStudio key is read
                // instead, and the check below then uses devenv.exe if vcsexpress.exe is not in
                // that InstallDir.
                if (key == null)
                {
                    key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\VisualStudio\9.0", false);
                }

                if (key != null)
                {
                    // If InstallDir is absent, ToString throws and the catch ends the launch
                    // silently; the key is closed either way.
                    string InstallDir;
                    using (key)
                    {
                        InstallDir = key.GetValue("InstallDir").ToString();
                    }
                    if (!String.IsNullOrEmpty(InstallDir))
                    {
                        string exe = VS_EXE;
                        // When useExpress is false, the full IDE executable is used even if an
                        // express one exists.
                        if (useExpress)
                        {
                            exe = VB_EXPRESS_EXE;
                            if (version == VSVersion.CSharp)
                            {
                                exe = VCS_EXPRESS_EXE;
                            }
                            // Example: VB is requested but only the full IDE is registered, so
                            // vbexpress.exe is absent from its InstallDir and devenv.exe is tried
                            // instead.
                            if (!System.IO.File.Exists(System.IO.Path.Combine(InstallDir, exe)))
                            {
                                exe = VS_EXE;
                            }
                        }

                        exe = System.IO.Path.Combine(InstallDir, exe);
                        // If neither executable exists, nothing is started and no error reaches
                        // the caller.
                        if (System.IO.File.Exists(exe))
                        {
                            // The solution path is made absolute under Personal and quoted because
                            // the sample folder names contain spaces.
                            solution = "\"" + System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), solution) + "\"";
                            // exe is already rooted here, so Path.Combine returns it unchanged.
                            exe = System.IO.Path.Combine(InstallDir, exe);
                            System.Diagnostics.Process.Start(exe, solution);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Resolves the path under Personal and starts it with the shell's default action, which
        /// for a folder opens a browsing window. Nothing happens if the path is neither an existing
        /// file nor an existing directory.
        /// </summary>
        public static void LaunchApplication(String path)
        {
            try
            {
                path = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), path);

                if (System.IO.File.Exists(path) || System.IO.Directory.Exists(path))
                {
                    System.Diagnostics.Process.Start(path);
                }
            }
            catch { }
        }

        /// <summary>
        /// Hands the string straight to the shell, which opens it with whatever handler is
        /// registered; any failure is swallowed.
        /// </summary>
        public static void LaunchURL(string URL)
        {
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch { }
        }
    }
}
