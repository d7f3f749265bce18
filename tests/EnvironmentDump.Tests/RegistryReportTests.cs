/*
 * Checks the registry-reading reports by writing keys into the real registry, running each report
 * into a TempOutput and deleting the keys in finally blocks, so a failing assert still cleans up.
 * Key and product names carry a new GUID so they match no real entry and no other run. The
 * LocalMachine tests need rights to write under HKEY_LOCAL_MACHINE.
 */
using EnvironmentDump.Reports;
using Microsoft.Win32;
using System;
using Xunit;

namespace EnvironmentDump.Tests
{
    public class RegistryReportTests
    {
        /// <summary>
        /// Created under the current user, which UninstallEntries reads as its third hive.
        /// </summary>
        private static readonly string uninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\EnvironmentDump Test " + Guid.NewGuid();
        private static readonly string productName = "EnvironmentDump Test Product " + Guid.NewGuid();

        /// <summary>
        /// Runs the report with an uninstall entry of the current user for productName in place.
        /// </summary>
        private static string WithUninstallEntry(TempOutput temp, IReport report, string filename)
        {
            // The key is closed before the report runs; the report reads it through its own
            // handles.
            using (RegistryKey entry = Registry.CurrentUser.CreateSubKey(uninstallKey))
            {
                entry.SetValue("DisplayName", productName);
                entry.SetValue("DisplayVersion", "4.5.6");
            }
            try
            {
                report.Write(temp.Output);
                return temp.Read(filename);
            }
            finally
            {
                // Runs even when Write or Read throws, so no test entry stays in the uninstall
                // list.
                Registry.CurrentUser.DeleteSubKeyTree(uninstallKey);
            }
        }

        [Fact]
        public void RegistryReportExportsTheKeyAndItsSubkeys()
        {
            string keyPath = @"Software\EnvironmentDump Test " + Guid.NewGuid();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
            using (RegistryKey subKey = key.CreateSubKey("Sub"))
            {
                key.SetValue("Top", "one");
                subKey.SetValue("Inner", "two");
            }
            try
            {
                using (TempOutput temp = new TempOutput())
                {
                    new RegistryReport(RegistryHive.CurrentUser, RegistryView.Registry32, keyPath).Write(temp.Output);

                    // Substring(9) drops the leading "Software\" (nine characters), leaving the
                    // leaf name that RegistryReport puts in the file name.
                    string text = temp.Read(Constants.stRegFileName + " - CurrentUser Registry32 " + keyPath.Substring(9) + ".txt");
                    // Compared ignoring case, as registry key names are case-insensitive.
                    Assert.Contains(@"[HKEY_CURRENT_USER\" + keyPath + "]", text, StringComparison.OrdinalIgnoreCase);
                    Assert.Contains(@"[HKEY_CURRENT_USER\" + keyPath + @"\Sub]", text, StringComparison.OrdinalIgnoreCase);
                    Assert.Contains("\"Top\"=\"one\"", text);
                    Assert.Contains("\"Inner\"=\"two\"", text);
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(keyPath);
            }
        }

        [Fact]
        public void ESIVersionReportGivesTheVersionOrNotFound()
        {
            using (TempOutput temp = new TempOutput())
            {
                // The first call finds the entry's DisplayVersion; the second asks for a name no
                // entry has, so the report falls back to "not found".
                Assert.Contains(productName + ": 4.5.6", WithUninstallEntry(temp, new ESIVersionReport(productName), "ESIVersion.txt"));
                Assert.Contains("not found", WithUninstallEntry(temp, new ESIVersionReport(productName + " missing"), "ESIVersion.txt"));
            }
        }

        [Fact]
        public void InstalledAppsReportListsTheEntryWithItsVersion()
        {
            using (TempOutput temp = new TempOutput())
            {
                // Name, version and publisher are tab-separated; the test entry has no Publisher,
                // so only the name-tab-version part is checked.
                Assert.Contains(productName + "\t4.5.6", WithUninstallEntry(temp, new InstalledAppsReport(), "InstalledApps.txt"));
            }
        }

        [Fact]
        public void NetVersionReportListsVersionAndRelease()
        {
            string ndp = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";
            // A string Version and an integer Release, stored as a DWORD, are expected back as
            // "v4\Full: version (Release n)" in NetVersions.txt.
            using (RegistryKey full = Registry.LocalMachine.CreateSubKey(ndp + @"\v4\Full"))
            {
                full.SetValue("Version", "4.8.09032");
                full.SetValue("Release", 533320);
            }
            try
            {
                using (TempOutput temp = new TempOutput())
                {
                    new NetVersionReport().Write(temp.Output);

                    Assert.Contains(@"v4\Full: 4.8.09032 (Release 533320)", temp.Read("NetVersions.txt"), StringComparison.OrdinalIgnoreCase);
                }
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(ndp + @"\v4");
            }
        }

        [Fact]
        public void ProgramVersionReportReadsProductAndFileVersions()
        {
            string inkKey = Constants.smartKey + @"\SMART Ink";
            string chromeKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\chrome.exe";
            using (RegistryKey ink = Registry.LocalMachine.CreateSubKey(inkKey))
            using (RegistryKey chrome = Registry.LocalMachine.CreateSubKey(chromeKey))
            {
                ink.SetValue("Version", "7.8.9");
                // The App Paths default value is a program's full path; pointing it at the test
                // assembly makes the report print that file's version, asserted as 1.0.0.0.
                chrome.SetValue("", typeof(ReportOutput).Assembly.Location);
            }
            try
            {
                using (TempOutput temp = new TempOutput())
                {
                    new ProgramVersionReport().Write(temp.Output);

                    string text = temp.Read("ProgramVersions.txt");
                    Assert.Contains("SMART Ink: 7.8.9", text);
                    Assert.Contains("chrome.exe: 1.0.0.0", text);
                    // A browser with no App Paths entry must come out as not installed.
                    Assert.Contains("firefox.exe: not installed", text);
                }
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(inkKey);
                Registry.LocalMachine.DeleteSubKeyTree(chromeKey);
            }
        }
    }
}
