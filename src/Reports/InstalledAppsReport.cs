using Microsoft.Win32;
using System.Collections.Generic;
using System.IO;

namespace EnvironmentDump.Reports
{
    /// <summary>
    /// Lists the name, version and publisher of every installed application.
    /// </summary>
    class InstalledAppsReport : IReport
    {
        private static string uninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        public void Write(IReportOutput output)
        {
            using (StreamWriter writer = output.CreateOutputFile("InstalledApps.txt"))
            {
                foreach (RegistryKey entry in UninstallEntries())
                {
                    if (entry.GetValue("DisplayName") != null)
                    {
                        writer.WriteLine("{0}\t{1}\t{2}", entry.GetValue("DisplayName"), entry.GetValue("DisplayVersion"), entry.GetValue("Publisher"));
                    }
                }
            }
        }

        /// <summary>
        /// Opens each uninstall entry of the machine, in both registry views, and of the current
        /// user. Each entry is disposed once the caller moves to the next.
        /// </summary>
        public static IEnumerable<RegistryKey> UninstallEntries()
        {
            RegistryKey[] baseKeys =
            {
                RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32),
                RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64),
                RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default)
            };
            foreach (RegistryKey baseKey in baseKeys)
            {
                using (baseKey)
                using (RegistryKey uninstall = baseKey.OpenSubKey(uninstallKey))
                {
                    // A hive without uninstall entries has none to list.
                    if (uninstall == null)
                    {
                        continue;
                    }
                    foreach (string name in uninstall.GetSubKeyNames())
                    {
                        using (RegistryKey entry = uninstall.OpenSubKey(name))
                        {
                            yield return entry;
                        }
                    }
                }
            }
        }
    }
}
